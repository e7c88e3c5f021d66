/*
 * Supplies image locations and ImageSource objects for the views. Three background properties
 * build a blob-storage URL on every access: they take a resource path, swap its "x2" marker for a
 * device density suffix that GetDensityDescription computes once and caches in
 * _densityDescription, and prefix the AzureBlobUrl setting from App.IxdetecService.
 * GetImageFromDisplayName builds a letter-avatar URL from a name's initials via GetLetters, and
 * GetImageFromData decodes base64 image data. The long list of static fields at the end is filled
 * once at type initialization through Helper.GetImage with a file name and extension.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using static Ixdetec.Client.ClientService.Resources;
using TelraTec.Client;
using TelraTec;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Views;

namespace Ixdetec.Client.ClientService.Style
{
    public static class Images
    {
        /// <summary>
        /// These are properties rather than fields, so App.IxdetecService and its Settings are read
        /// at each access, not at type initialization, and the density lookup runs on first use.
        /// </summary>
        public static string DeclinedViewBackground
        {
            get
            {
                return GetDensityBackgroundFile(Urls.BackgroundForEmptyDeclined());
            }
        }

        public static string AcceptedViewBackground
        {
            get
            {
                return GetDensityBackgroundFile(Urls.BackgroundForEmptyAccepted());
            }
        }

        public static string PendingViewBackground
        {
            get
            {
                return GetDensityBackgroundFile(Urls.BackgroundForEmptyInbox());
            }
        }

        /// <summary>
        /// Cached density suffix; null until first computed, and it stays null on platforms other
        /// than iOS and Android, so those recompute on every call and get no suffix.
        /// </summary>
        private static string _densityDescription;

        private static string GetDensityBackgroundFile(string resource)
        {
            string densityDescription = GetDensityDescription();

            if(!string.IsNullOrEmpty(densityDescription))
            {
                // Replace swaps every occurrence of "x2", not only a file-name suffix; on an
                // xxhdpi Android device a path ending "x2.png" becomes one ending "xxhdpi.png".
                resource = resource.Replace("x2", densityDescription);
            }

            // The blob URL and resource are joined with no separator, so one of them has to supply
            // the slash; GetImageFromDisplayName adds its own.
            return string.Format("{0}{1}", App.IxdetecService.Settings.AzureBlobUrl, resource);
        }

        private static string GetDensityDescription()
        {
            // A null or empty cache falls through to recompute; once set, the value stays the same
            // for the life of the process, even if the reported density changes.
            if(!string.IsNullOrEmpty(_densityDescription))
            {
                return _densityDescription;
            }

            double density = CxApp.DeviceInfo.DoubleDensity;

            switch(CxApp.DeviceInfo.Platform)
            {
                case CxDevicePlatformType.iOS:
                    // Formats with the current culture, so a density of 2 gives "x2" and leaves
                    // paths unchanged while 3 gives "x3"; a fractional density such as 1.5 gives
                    // "x1.5", or "x1,5" under a comma-decimal culture such as nl-BE.
                    _densityDescription = string.Format("x{0}", density);
                    break;
                case CxDevicePlatformType.Android:
                    // Each bound is inclusive and checked in rising order: 1.0 is mdpi, 1.5 is
                    // hdpi, 2.625 passes 2 and lands on xxhdpi, and anything above 3 is xxxhdpi.
                    if(density <= 0.75)
                    {
                        _densityDescription = "ldpi";
                    }
                    else if(density <= 1)
                    {
                        _densityDescription = "mdpi";
                    }
                    else if(density <= 1.5)
                    {
                        _densityDescription = "hdpi";
                    }
                    else if(density <= 2)
                    {
                        _densityDescription = "xhdpi";
                    }
                    else if(density <= 3)
                    {
                        _densityDescription = "xxhdpi";
                    }
                    else
                    {
                        _densityDescription = "xxxhdpi";
                    }
                    break;
            }

            return _densityDescription;
        }

        public static ImageSource GetImageFromData(string base64String)
        {
            // Decoding happens here, once, so malformed base64 throws FormatException at this call
            // rather than when the image loads, and a null string throws ArgumentNullException.
            byte[] encodedDataAsBytes = Convert.FromBase64String(base64String);

            // The factory opens a fresh MemoryStream over the same decoded bytes each time it is
            // invoked, so the source can be loaded more than once without reusing a consumed
            // stream.
            return ImageSource.FromStream(() => new MemoryStream(encodedDataAsBytes));
        }

        public static ImageSource GetImageFromDisplayName(string displayName)
        {
            // "John Smith" gives "js" and a URL ending "/letters/blue_js.png"; a name with no
            // letters a–z gives "blue_.png". The string result becomes an ImageSource through
            // Xamarin.Forms' implicit conversion from string.
            string fileName = GetLetters(displayName);

            return string.Format("{0}/letters/blue_{1}.png", App.IxdetecService.Settings.AzureBlobUrl, fileName.ToLower());
        }

        // gets the first letter of the first and last word in a string, if there are only 1 word return that first letter
        private static string GetLetters(string name)
        {
            string nameLetters = string.Empty;

            // Only a–z and spaces survive after lower-casing, so digits, punctuation and accented
            // letters are dropped: "Élodie" keeps just "lodie" and gives "l". A null name throws
            // here.
            string sanitzedPhrase = Regex.Replace(name.ToLower(), "[^a-z ]", string.Empty);
            // Repeated, leading or trailing spaces produce empty words, and an empty first or last
            // word adds no letter: " Mary Ann" gives "a" and "John " gives "j".
            string[] nameAsWords = sanitzedPhrase.Split(' ');

            if(nameAsWords.Length > 0)
            {
                string firstWord = nameAsWords[0];

                if(!string.IsNullOrEmpty(firstWord))
                {
                    nameLetters = firstWord.Substring(0, 1);
                }

                // Middle words are ignored, so "Anna Maria Lopez" gives "al".
                if(nameAsWords.Length >= 2)
                {
                    string lastWord = nameAsWords[nameAsWords.Length - 1];

                    if(!string.IsNullOrEmpty(lastWord))
                    {
                        nameLetters += lastWord.Substring(0, 1);
                    }
                }
            }
            else if(!string.IsNullOrEmpty(sanitzedPhrase))
            {
                nameLetters = sanitzedPhrase.Substring(0, 1);
            }

            return nameLetters;
        }

        // Images
        public static string AcceptIcon = Helper.GetImage("accepticoncircle", "png");
        /// <summary>
        /// These initializers run in declaration order when the type initializes, each calling
        /// Helper.GetImage once with a base name and extension; afterwards they keep that string
        /// unless reassigned, unlike the background properties above, which rebuild their URL on
        /// every read.
        /// </summary>
        public static string AcceptedActive = Helper.GetImage("acceptedbuttomgreen", "png");
        public static string AcceptedInactive = Helper.GetImage("acceptedbuttomgrey", "png");
        public static string AddIconCircle = Helper.GetImage("addiconcircle", "png");
        public static string AddressLocation = Helper.GetImage("pinlocationred", "png");
        public static string SystemBackIcon = Helper.GetImage("systembackicon", "png");
        public static string BackIconGrey = Helper.GetImage("backicongrey", "png");
        public static string ButtonAccept = Helper.GetImage("addixdetecbuttomgreen", "png");
        public static string ButtonPending = Helper.GetImage("addixdetecbuttomblue", "png");
        public static string ButtonReject = Helper.GetImage("addixdetecbuttomred", "png");
        public static string CancelIcon = Helper.GetImage("declineiconcircle", "png");
        public static string CheckMarkIconGreen = Helper.GetImage("checkmarkicongreen", "png");
        public static string MailCircleIconBlue = Helper.GetImage("mailiconroundblue", "png");
        public static string PhoneCircleIconBlue = Helper.GetImage("phoneiconroundblue", "png");
        public static string ClockIcon = Helper.GetImage("clockiconhomepage", "png");
        public static string ClockIconGrey = Helper.GetImage("clockiconhomepagegrey", "png");
        public static string CollapseIconGrey = Helper.GetImage("collapseicongrey", "png");
        public static string ContactSelectorBlue = Helper.GetImage("ixdeteclogocircleselectorblue", "png");
        public static string ContactSelectedBlue = Helper.GetImage("ixdeteclogoixdetecselectorblue", "png");
        public static string ContactSelectedOrange = Helper.GetImage("ixdeteclogoixdetecselectororange", "png");
        public static string ContactToolbarAddContact = Helper.GetImage("invitefriendsicongrey", "png");
        public static string ContactToolbarContacts = Helper.GetImage("contactsicongrey", "png");
        public static string ContactToolbarContactsActive = Helper.GetImage("contactsicongreen", "png");
        public static string ContactToolbarIxdetecrs = Helper.GetImage("ixdetecicongrey", "png");
        public static string ContactToolbarIxdetecrsActive = Helper.GetImage("ixdetecicongreen", "png");
        public static string ContactToolbarFavorits = Helper.GetImage("favoritesicongrey", "png");
        public static string ContactToolbarFavoritsActive = Helper.GetImage("favoritesicongreen", "png");
        public static string ContactToolbarRecent = Helper.GetImage("recentsicongrey", "png");
        public static string ContactToolbarRecentActive = Helper.GetImage("recentsicongreen", "png");
        public static string CurrentLocation = Helper.GetImage("currentlocationblack", "png");
        public static string DeclinedActive = Helper.GetImage("decliniedbuttomred", "png");
        public static string DeclinedInactive = Helper.GetImage("decliniedbuttomgrey", "png");
        public static string IxdetecWhatIcon = Helper.GetImage("whaticon", "png");
        public static string HelpIcon = Helper.GetImage("helpiconblue", "png");
        public static string ForwardIcon = Helper.GetImage("forwardicon", "png");
        public static string ShareIcon = Helper.GetImage("shareicon", "png");
        public static string HomePageMenu = Helper.GetImage("hamburgericon", "png");
        public static string HomePageNotification = Helper.GetImage("messagecentericon", "png");
        public static string HomePageNotificationAlert = Helper.GetImage("messagecentericonorange", "png");
        public static string IncomingActive = Helper.GetImage("inboxbuttomblue", "png");
        public static string IncomingInactive = Helper.GetImage("inboxbuttomgrey", "png");
        public static string InputLocation = Helper.GetImage("pinlocationgrey", "png");
        /// <summary>
        /// The intro and setup backgrounds pass "jpg"; every other entry in this list passes "png".
        /// </summary>
        public static string Intro1Background = Helper.GetImage("introbgwelcome", "jpg");
        public static string Intro2Background = Helper.GetImage("introbgdescripe", "jpg");
        public static string Intro3Background = Helper.GetImage("introbginvite", "jpg");
        public static string Intro4Background = Helper.GetImage("introbgswipe", "jpg");
        public static string Intro5Background = Helper.GetImage("introbgstart", "jpg");
        public static string InviteesIcon = Helper.GetImage("inviteesicongrey", "png");
        public static string MailSent = Helper.GetImage("mailiconsentblue", "png");
        public static string MobileSent = Helper.GetImage("mobileiconsentblue", "png");
        public static string NewIxdetecDate = Helper.GetImage("calendaricon", "png");
        public static string NewIxdetecSeats = Helper.GetImage("seaticon", "png");
        public static string NextIcon = Helper.GetImage("nexticon", "png");
        public static string NextIconCircle = Helper.GetImage("nexticoncircle", "png");
        public static string NextIconGrey = Helper.GetImage("nexticongrey", "png");
        public static string SearchLocation = Helper.GetImage("searchlocationgrey", "png");
        public static string SeatIconBlue = Helper.GetImage("seaticonblue", "png");
        public static string SeatIconGreen = Helper.GetImage("seaticongreen", "png");
        public static string SeatIconGrey = Helper.GetImage("seaticongrey", "png");
        public static string SeatIconRed = Helper.GetImage("seaticonred", "png");
        public static string SettingsAboutIcon = Helper.GetImage("abouticon", "png");
        public static string SettingsFeedbackIcon = Helper.GetImage("feedbackicon", "png");
        public static string SettingsHelpIcon = Helper.GetImage("helpicon", "png");
        public static string SettingsHomeIcon = Helper.GetImage("homeiconblue", "png");
        public static string SettingsLogoutIcon = Helper.GetImage("logouticon", "png");
        public static string SettingsTellAFriendIcon = Helper.GetImage("tellafriendicon", "png");
        public static string SetupContact = Helper.GetImage("setupbgcontact", "jpg");
        public static string SetupLocation = Helper.GetImage("setupbglocation", "jpg");
        public static string SetupMobile = Helper.GetImage("setupbgmobile", "jpg");
        public static string SetupProcess = Helper.GetImage("setupbgprocessing", "jpg");
        public static string SetupProfile = Helper.GetImage("setupbgprofile", "jpg");
        public static string SetupUserkeys = Helper.GetImage("setupbgemail", "jpg");
        public static string SetupWelcome = Helper.GetImage("setupbgstart", "jpg");
        public static string UnlimitedIconGrey = Helper.GetImage("unlimitediconhomepagegrey", "png");
        public static string WhereIcon = Helper.GetImage("whereicongrey", "png");
        public static string TwitterCircleIconBlue = Helper.GetImage("twittericoncircleblue", "png");
        public static string FacebookCircleIconBlue = Helper.GetImage("facebookiconcircleblue", "png");
        public static string WebsiteCircleIconBlue = Helper.GetImage("wwwiconcircleblue", "png");
        public static string WebsiteCircleIcon = Helper.GetImage("wwwiconcircle", "png");        
        public static string NextCircleIconBlue = Helper.GetImage("nexticoncircleblue", "png");
        public static string PasswordIconBlue = Helper.GetImage("passwordiconblue", "png");
        public static string LanguageIconBlue = Helper.GetImage("languageiconblue", "png");
        public static string FindYouIconBlue = Helper.GetImage("findyouiconblue", "png");
        public static string CreateIxdetecButtonWhat = Helper.GetImage("addixdetecbuttomdarkbluepin", "png");
        public static string CreateIxdetecButtonWhen = Helper.GetImage("addixdetecbuttomorangepin", "png");
        public static string CreateIxdetecButtonWhere = Helper.GetImage("addixdetecbuttomlightbluepin", "png");
        public static string CreateIxdetecButtonWho = Helper.GetImage("addixdetecbuttomredpin", "png");
        public static string CreateIxdetecButtonBase = Helper.GetImage("addixdetecbuttomgreenpin", "png");
        public static string SwitchOn = Helper.GetImage("onoffknob_on", "png");
        public static string SwitchOff = Helper.GetImage("onoffknob_off", "png");
        public static string Minus = Helper.GetImage("minus", "png");
        public static string Plus = Helper.GetImage("plus", "png");
        public static string Avatar = Helper.GetImage("avatar", "png");
    }
}
