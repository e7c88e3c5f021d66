/*
 * Holds string keys as public constants in two groups. Each value is the group prefix, a dot and
 * the member's own name, so code can name a key without writing the literal. Because these are C#
 * const fields, their values are copied into every assembly that uses them at compile time, so a
 * changed value only takes effect there after that assembly is rebuilt.
 */
namespace Ixdetec.Shared.Resources
{
    /// <summary>
    /// Every value here is "Setup." plus the member name. A new key should follow that pattern,
    /// which keeps each value distinct.
    /// </summary>
    public struct SetupKeys
    {
        public const string WelcomTitle = "Setup.WelcomTitle";
        public const string WelcomHelptext = "Setup.WelcomHelptext";
        public const string ProfileTitle = "Setup.ProfileTitle";
        public const string ProfileHelptext = "Setup.ProfileHelptext";
        public const string ContactTitle = "Setup.ContactTitle";
        public const string ContactHelptext = "Setup.ContactHelptext";
        public const string ContactQuestion = "Setup.ContactQuestion";
        public const string LocationQuestion = "Setup.LocationQuestion";
        public const string LocationTitle = "Setup.LocationTitle";
        public const string LocationHelptext = "Setup.LocationHelptext";
        public const string UserKeysTitle = "Setup.UserKeysTitle";
        public const string UserKeysHelptext = "Setup.UserKeysHelptext";
        public const string AddUserKey = "Setup.AddUserKey";
        public const string ProcessingTitle = "Setup.ProcessingTitle";
        public const string ProcessingBusy = "Setup.ProcessingBusy";
        public const string MobileNumberTitle = "Setup.MobileNumberTitle";
        public const string MobileNumberHelptext = "Setup.MobileNumberHelptext";
    }

    /// <summary>
    /// Every value here is "Urls." plus the member name. These strings are key names, not web
    /// addresses.
    /// </summary>
    public struct UrlsKeys
    {
        public const string TermsOfUse = "Urls.TermsOfUse";
        public const string Website = "Urls.Website";
        public const string iTunesRating = "Urls.iTunesRating";
        public const string iTunesIxdetecAppStore = "Urls.iTunesIxdetecAppStore";
        public const string GoogleIxdetecAppStore = "Urls.GoogleIxdetecAppStore";

        /// <summary>
        /// The three BackgroundForEmpty keys use the same "Urls." prefix as the keys above.
        /// </summary>
        public const string BackgroundForEmptyInbox = "Urls.BackgroundForEmptyInbox";
        public const string BackgroundForEmptyAccepted = "Urls.BackgroundForEmptyAccepted";
        public const string BackgroundForEmptyDeclined = "Urls.BackgroundForEmptyDeclined";
    }
}
