/*
 * Holds app-wide settings as a plain record: the service URL, the last sync and language values,
 * the intro and SMS flags, and the ids and login values of the local and last used accounts. The
 * constructor copies its ten arguments into the matching properties with no checks. Each
 * PropertyName constant holds its property's name as written.
 */
using System;

namespace Ixdetec.Client.ClientService.Model
{
    public class Setting
    {
        public const string ServiceUrlPropertyName = "ServiceUrl";

        public const string LastMetaDataSyncPropertyName = "LastMetaDataSync";

        public const string LastUsedLanguageCodePropertyName = "LastUsedLanguageCode";

        public const string IntroWatchedPropertyName = "IntroWatched";

        public const string LocalAccountIdPropertyName = "LocalAccountId";

        public const string LastAccountIdPropertyName = "LastAccountId";

        public const string LastUsedUserNamePropertyName = "LastUsedUserName";

        public const string LastUsedFacebookAccessTokenPropertyName = "LastUsedFacebookAccessToken";

        public const string LastServerResourcesUpdatePropertyName = "LastServerResourcesUpdate";

        public const string AllowSMSInvitesPropertyName = "AllowSMSInvites";

        public Setting()
        {
        }

        /// <summary>
        /// The nullable account ids let a setting record hold no account at all; null passes
        /// straight through to the properties.
        /// </summary>
        public Setting(string serviceUrl, DateTime lastMetaDataSync, string lastUsedLanguageCode, bool introWatched, Guid? localAccountId, Guid? lastAccountId, string lastUsedUserName, string lastUsedFacebookAccessToken, string lastServerResourcesUpdate, bool allowSMSInvites)
        {
            this.ServiceUrl = serviceUrl;
            this.LastMetaDataSync = lastMetaDataSync;
            this.LastUsedLanguageCode = lastUsedLanguageCode;
            this.IntroWatched = introWatched;
            this.LocalAccountId = localAccountId;
            this.LastAccountId = lastAccountId;
            this.LastUsedUserName = lastUsedUserName;
            this.LastUsedFacebookAccessToken = lastUsedFacebookAccessToken;
            this.LastServerResourcesUpdate = lastServerResourcesUpdate;
            this.AllowSMSInvites = allowSMSInvites;
        }

        public string ServiceUrl { get; set; }

        public DateTime LastMetaDataSync { get; set; }

        public string LastUsedLanguageCode { get; set; }

        public bool IntroWatched { get; set; }

        public Guid? LocalAccountId { get; set; }

        public Guid? LastAccountId { get; set; }

        public string LastUsedUserName { get; set; }

        public string LastUsedFacebookAccessToken { get; set; }

        /// <summary>
        /// Unlike LastMetaDataSync, this server resources value is kept as a string exactly as
        /// given and is not parsed.
        /// </summary>
        public string LastServerResourcesUpdate { get; set; }

        public bool AllowSMSInvites { get; set; }

        // Service stack library license
        public const string ServiceStackLicense = "YOUR_SERVICESTACK_LICENSE_KEY";

    }
}
