/*
 * Holds client settings as settable properties: a service endpoint and environment, a blob storage
 * URL, client version data, Facebook and Google tracking values, a store link, an SMS invite
 * switch and Xamarin Insights settings. It is built empty or from a fourteen-argument constructor
 * and has no list class or serialization attributes. Values are stored as given, without checks.
 */
using System;

namespace Ixdetec.Shared.Model
{
    public class Settings
    {
        public const string EndPointPropertyName = "EndPoint";
        public const string EnvironmentPropertyName = "Environment";
        public const string AzureBlobUrlPropertyName = "AzureBlobUrl";
        public const string CurrentClientVersionPropertyName = "CurrentClientVersion";
        public const string ClientVersionCodePropertyName = "ClientVersionCode";
        public const string FacebookApplicationIdPropertyName = "FacebookApplicationId";
        /// <summary>
        /// FaceBookDisplayName and FaceBookPermissions spell FaceBook with a capital B, while
        /// FacebookApplicationId does not. The constants and properties must keep each spelling
        /// exactly.
        /// </summary>
        public const string FaceBookDisplayNamePropertyName = "FaceBookDisplayName";
        public const string FaceBookPermissionsPropertyName = "FaceBookPermissions";
        public const string GoogleTrackingIdentifierPropertyName = "GoogleTrackingIdentifier";
        public const string GoogleTrackingAppNamePropertyName = "GoogleTrackingAppName";
        public const string AppStoreLinkPropertyName = "AppStoreLink";
        public const string AllowSMSInvitesPropertyName = "AllowSMSInvites";
        public const string UseXamarinInsightsPropertyName = "UseXamarinInsights";
        public const string XamarinInsightsKeyPropertyName = "XamarinInsightsKey";

        public Settings ()
        {

        }

        /// <summary>
        /// Eleven of the arguments are strings, so two adjacent ones can be swapped without a
        /// compile error.
        /// </summary>
        public Settings (System.String endPoint, System.String environment, System.String azureBlobUrl, System.String currentClientVersion, System.Int32 clientVersionCode, System.String facebookApplicationId, System.String faceBookDisplayName, System.String faceBookPermissions, System.String googleTrackingIdentifier, System.String googleTrackingAppName, System.String appStoreLink, System.Boolean allowSMSInvites, System.Boolean useXamarinInsights, System.String xamarinInsightsKey)
        {
            EndPoint = endPoint;
            Environment = environment;
            AzureBlobUrl = azureBlobUrl;
            CurrentClientVersion = currentClientVersion;
            ClientVersionCode = clientVersionCode;
            FacebookApplicationId = facebookApplicationId;
            FaceBookDisplayName = faceBookDisplayName;
            FaceBookPermissions = faceBookPermissions;
            GoogleTrackingIdentifier = googleTrackingIdentifier;
            GoogleTrackingAppName = googleTrackingAppName;
            AppStoreLink = appStoreLink;
            AllowSMSInvites = allowSMSInvites;
            UseXamarinInsights = useXamarinInsights;
            XamarinInsightsKey = xamarinInsightsKey;
        }

        /// <summary>
        /// EndPoint and AzureBlobUrl are plain strings. Nothing checks that they form valid URLs.
        /// </summary>
        public System.String EndPoint
        {
            get;
            set;
        }

        public System.String Environment
        {
            get;
            set;
        }

        public System.String AzureBlobUrl
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentClientVersion is a string and ClientVersionCode is an int. This class keeps both
        /// and never compares them or derives one from the other.
        /// </summary>
        public System.String CurrentClientVersion
        {
            get;
            set;
        }

        public System.Int32 ClientVersionCode
        {
            get;
            set;
        }

        public System.String FacebookApplicationId
        {
            get;
            set;
        }

        public System.String FaceBookDisplayName
        {
            get;
            set;
        }

        public System.String FaceBookPermissions
        {
            get;
            set;
        }

        public System.String GoogleTrackingIdentifier
        {
            get;
            set;
        }

        public System.String GoogleTrackingAppName
        {
            get;
            set;
        }

        public System.String AppStoreLink
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false with the parameterless constructor, as does UseXamarinInsights.
        /// </summary>
        public System.Boolean AllowSMSInvites
        {
            get;
            set;
        }

        public System.Boolean UseXamarinInsights
        {
            get;
            set;
        }

        /// <summary>
        /// Stored independently of UseXamarinInsights. Nothing here requires a key when that flag
        /// is true.
        /// </summary>
        public System.String XamarinInsightsKey
        {
            get;
            set;
        }
    }
}
