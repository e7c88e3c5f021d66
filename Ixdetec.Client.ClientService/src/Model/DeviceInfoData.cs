/*
 * Carries a device's OS version, model number, OS language, app version and registration id as
 * plain settable strings, with no checks on any of them.
 */
namespace Ixdetec.Client.ClientService.Model
{
    public class DeviceInfoData
    {
        public const string OSVersionPropertyName = "OSVersion";

        public const string ModelNumberPropertyName = "ModelNumber";

        public const string OSLanguagePropertyName = "OSLanguage";

        public const string AppVersionPropertyName = "AppVersion";

        public const string RegistrationIdPropertyName = "RegistrationId";

        public DeviceInfoData()
        {
        }

        /// <summary>
        /// Copies the five arguments into their properties in the order given; nulls are kept as
        /// passed.
        /// </summary>
        public DeviceInfoData(string oSVersion, string modelNumber, string oSLanguage, string appVersion, string registrationId)
        {
            this.OSVersion = oSVersion;
            this.ModelNumber = modelNumber;
            this.OSLanguage = oSLanguage;
            this.AppVersion = appVersion;
            this.RegistrationId = registrationId;
        }

        public string OSVersion { get; set; }

        public string ModelNumber { get; set; }

        public string OSLanguage { get; set; }

        public string AppVersion { get; set; }

        public string RegistrationId { get; set; }
    }
}
