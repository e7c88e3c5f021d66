/*
 * Describes a device as a settable property bag: an identifier, platform, version and model
 * strings, the OS language, the last known coordinates and a push token. It can be built empty or
 * through a nine-argument constructor that assigns each value as given. Unlike Activity or
 * Contact, it has no list class alongside it.
 */
using System;

namespace Ixdetec.Shared.Model
{
    public class Device
    {
        /// <summary>
        /// Each constant holds the exact name of its property, including the OS prefix.
        /// </summary>
        public const string DeviceIdPropertyName = "DeviceId";
        public const string PlatformPropertyName = "Platform";
        public const string OSVersionPropertyName = "OSVersion";
        public const string ModelNumberPropertyName = "ModelNumber";
        public const string OSLanguagePropertyName = "OSLanguage";
        public const string AppVersionPropertyName = "AppVersion";
        public const string LastLocationLatitudePropertyName = "LastLocationLatitude";
        public const string LastLocationLongitudePropertyName = "LastLocationLongitude";
        public const string PushNotificationTokenPropertyName = "PushNotificationToken";

        public Device ()
        {

        }

        /// <summary>
        /// The arguments are positional and mostly strings, so swapping two of them, such as
        /// oSVersion and oSLanguage, compiles without complaint.
        /// </summary>
        public Device (System.String deviceId, System.String platform, System.String oSVersion, System.String modelNumber, System.String oSLanguage, System.String appVersion, System.Double lastLocationLatitude, System.Double lastLocationLongitude, System.String pushNotificationToken)
        {
            DeviceId = deviceId;
            Platform = platform;
            OSVersion = oSVersion;
            ModelNumber = modelNumber;
            OSLanguage = oSLanguage;
            AppVersion = appVersion;
            LastLocationLatitude = lastLocationLatitude;
            LastLocationLongitude = lastLocationLongitude;
            PushNotificationToken = pushNotificationToken;
        }

        public System.String DeviceId
        {
            get;
            set;
        }

        public System.String Platform
        {
            get;
            set;
        }

        public System.String OSVersion
        {
            get;
            set;
        }

        public System.String ModelNumber
        {
            get;
            set;
        }

        public System.String OSLanguage
        {
            get;
            set;
        }

        public System.String AppVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Plain doubles with no range check. An unset device reads 0 for both, which cannot be
        /// told apart from a real position at 0,0.
        /// </summary>
        public System.Double LastLocationLatitude
        {
            get;
            set;
        }

        public System.Double LastLocationLongitude
        {
            get;
            set;
        }

        public System.String PushNotificationToken
        {
            get;
            set;
        }
    }
}
