using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using TelraTec;
using TelraTec.Client;

namespace Ixdetec.Client.ClientService
{
    public static class Resources
    {
        static Resources()
        {
            CxTranslationManager.Init(typeof(Resources));
            CurrentLanguageId = "en";
        }

        public static CxTranslationLanguage CurrentLanguage
        {
            get
            {
                var languages = CxTranslationManager.AvailableLanguages;
                return languages.SingleOrDefault(l => l.Id == CurrentLanguageId) ?? new CxTranslationLanguage { Id = CurrentLanguageId };
            }
        }

        public static string CurrentLanguageId
        {
            get { return CxTranslationManager.CurrentLanguageId; }
            set { CxTranslationManager.CurrentLanguageId = value; }
        }

        public static List<CxTranslationLanguage> AvailableLanguages
        {
            get { return CxTranslationManager.AvailableLanguages; }
        }

        public static void UpdateLanguage(List<CxTranslationLanguage> languages)
        {
            CxTranslationManager.UpdateLanguage(languages);
        }

        public static void UpdateLanguageItem(string languageId, List<CxTranslation> items)
        {
            CxTranslationManager.UpdateLanguageItems(languageId, items);
        }

        public static string GetText(string key, string languageId = null)
        {
            return CxTranslationManager.GetText(key, null, languageId ?? CurrentLanguageId);
        }

        public static class Urls
        {
                public static string TermsOfUse(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.TermsOfUse", "http://help.activityapp.example/a/app/?p=ios&s=terms-conditions&f=terms-of-use", languageId ?? CurrentLanguageId));
                }
                public static string Website(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.Website", "http://www.activityapp.example/", languageId ?? CurrentLanguageId));
                }
                public static string iTunesRating(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.iTunesRating", "https://itunes.apple.com/be/app/app/id<APP_STORE_ID>?mt=8", languageId ?? CurrentLanguageId));
                }
                public static string iTunesIxdetecAppStore(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.iTunesIxdetecAppStore", "http://www.appstore.com/<APP_STORE_NAME>", languageId ?? CurrentLanguageId));
                }
                public static string GoogleIxdetecAppStore(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.GoogleIxdetecAppStore", "https://play.google.com/store/apps/details?id=<PLAY_STORE_APP_ID>", languageId ?? CurrentLanguageId));
                }
                public static string BackgroundForEmptyInbox(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.BackgroundForEmptyInbox", "/system/x2/inbox_2015_02.jpg", languageId ?? CurrentLanguageId));
                }
                public static string BackgroundForEmptyAccepted(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.BackgroundForEmptyAccepted", "/system/x2/accepted_2015_02.jpg", languageId ?? CurrentLanguageId));
                }
                public static string BackgroundForEmptyDeclined(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Urls.BackgroundForEmptyDeclined", "/system/x2/declined_2015_02.jpg", languageId ?? CurrentLanguageId));
                }
        }

        public static class Screens
        {
                public static string Add(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Add", "Add", languageId ?? CurrentLanguageId));
                }
                public static string Done(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Done", "Done", languageId ?? CurrentLanguageId));
                }
                public static string Next(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Next", "Next", languageId ?? CurrentLanguageId));
                }
                public static string Now(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Now", "Now", languageId ?? CurrentLanguageId));
                }
                public static string SignUp(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SignUp", "Sign up", languageId ?? CurrentLanguageId));
                }
                public static string Login(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Login", "Log in", languageId ?? CurrentLanguageId));
                }
                public static string SignOut(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SignOut", "Log out", languageId ?? CurrentLanguageId));
                }
                public static string OK(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.OK", "OK", languageId ?? CurrentLanguageId));
                }
                public static string Cancel(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Cancel", "Cancel", languageId ?? CurrentLanguageId));
                }
                public static string Yes(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Yes", "Yes", languageId ?? CurrentLanguageId));
                }
                public static string No(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.No", "No", languageId ?? CurrentLanguageId));
                }
                public static string ChangePassword(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ChangePassword", "Change password", languageId ?? CurrentLanguageId));
                }
                public static string NewPasswordPlaceholder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.NewPasswordPlaceholder", "Password", languageId ?? CurrentLanguageId));
                }
                public static string RepeatPasswordPlaceholder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.RepeatPasswordPlaceholder", "Repeat password", languageId ?? CurrentLanguageId));
                }
                public static string PasswordCompareError(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.PasswordCompareError", "Passwords are not the same", languageId ?? CurrentLanguageId));
                }
                public static string ChangedPassword(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ChangedPassword", "Password changed", languageId ?? CurrentLanguageId));
                }
                public static string ChangeUserKeys(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ChangeUserKeys", "How to find you", languageId ?? CurrentLanguageId));
                }
                public static string FeedBack(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.FeedBack", "Feedback", languageId ?? CurrentLanguageId));
                }
                public static string EditProfile(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EditProfile", "Edit profile", languageId ?? CurrentLanguageId));
                }
                public static string Home(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Home", "Home", languageId ?? CurrentLanguageId));
                }
                public static string TellAFriend(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.TellAFriend", "Tell a friend", languageId ?? CurrentLanguageId));
                }
                public static string Help(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Help", "Help", languageId ?? CurrentLanguageId));
                }
                public static string About(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.About", "About", languageId ?? CurrentLanguageId));
                }
                public static string ChangeAvatarTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ChangeAvatarTitle", "Change picture", languageId ?? CurrentLanguageId));
                }
                public static string ChooseFromLibrary(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ChooseFromLibrary", "Choose image from library", languageId ?? CurrentLanguageId));
                }
                public static string TakePicture(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.TakePicture", "Take picture", languageId ?? CurrentLanguageId));
                }
                public static string AcceptIxdetecButton(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.AcceptIxdetecButton", "Accept", languageId ?? CurrentLanguageId));
                }
                public static string RejectIxdetecButton(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.RejectIxdetecButton", "Decline", languageId ?? CurrentLanguageId));
                }
                public static string EditIxdetecButton(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EditIxdetecButton", "Edit", languageId ?? CurrentLanguageId));
                }
                public static string CancelIxdetecButton(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.CancelIxdetecButton", "Cancel", languageId ?? CurrentLanguageId));
                }
                public static string SelectContacts(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SelectContacts", "Invite friends", languageId ?? CurrentLanguageId));
                }
                public static string AddContact(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.AddContact", "Add contact", languageId ?? CurrentLanguageId));
                }
                public static string NewIxdetec(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.NewIxdetec", "New ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string EditIxdetec(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EditIxdetec", "Edit ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string CopyIxdetec(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.CopyIxdetec", "Copy ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string EmailField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EmailField", "Email", languageId ?? CurrentLanguageId));
                }
                public static string MobileField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.MobileField", "Mobile", languageId ?? CurrentLanguageId));
                }
                public static string FirstNameField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.FirstNameField", "First name", languageId ?? CurrentLanguageId));
                }
                public static string LastNameField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.LastNameField", "Last name", languageId ?? CurrentLanguageId));
                }
                public static string NameField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.NameField", "Name", languageId ?? CurrentLanguageId));
                }
                public static string PasswordField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.PasswordField", "Password", languageId ?? CurrentLanguageId));
                }
                public static string ChoosePasswordField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ChoosePasswordField", "Choose password", languageId ?? CurrentLanguageId));
                }
                public static string Go(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Go", "Go!", languageId ?? CurrentLanguageId));
                }
                public static string Save(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Save", "Save", languageId ?? CurrentLanguageId));
                }
                public static string SignUpFacebook(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SignUpFacebook", "Sign up with Facebook", languageId ?? CurrentLanguageId));
                }
                public static string LoginFacebook(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.LoginFacebook", "Login with Facebook", languageId ?? CurrentLanguageId));
                }
                public static string Or(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Or", "-- or --", languageId ?? CurrentLanguageId));
                }
                public static string ForgotPassword(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ForgotPassword", "Forgot password?", languageId ?? CurrentLanguageId));
                }
                public static string ForgotPasswordMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ForgotPasswordMessage", "Your password reset mail will be in your mailbox shortly!", languageId ?? CurrentLanguageId));
                }
                public static string SignUpDisclaimer(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SignUpDisclaimer", "By signing up, you agree to Ixdetec's Terms & Conditions of Use and their privacy policy. Click here to read these conditions and policy.", languageId ?? CurrentLanguageId));
                }
                public static string DescriptionPlaceHolder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.DescriptionPlaceHolder", "What do you want to do?", languageId ?? CurrentLanguageId));
                }
                public static string URLPlaceHolder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.URLPlaceHolder", "A link for extra information.", languageId ?? CurrentLanguageId));
                }
                public static string StartDatePlaceHolder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.StartDatePlaceHolder", "Date and time", languageId ?? CurrentLanguageId));
                }
                public static string LocationPlaceHolder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.LocationPlaceHolder", "Location", languageId ?? CurrentLanguageId));
                }
                public static string InviteOnly(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.InviteOnly", "Closed ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string NoForwarding(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.NoForwarding", "Your ixdetec cannot be forwarded.", languageId ?? CurrentLanguageId));
                }
                public static string OpenInvitation(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.OpenInvitation", "Open ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string WithForwarding(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.WithForwarding", "Your ixdetec can be forwarded.", languageId ?? CurrentLanguageId));
                }
                public static string Unlimited(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Unlimited", "Unlimited", languageId ?? CurrentLanguageId));
                }
                public static string Activity(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Activity", "Messages", languageId ?? CurrentLanguageId));
                }
                public static string Splash1Header(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash1Header", "Welcome", languageId ?? CurrentLanguageId));
                }
                public static string Splash1Detail(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash1Detail", "Ixdetec is the easiest and fastest way to ask your friends if they like to join you for a run?, after work drink?, dinner?, movie,? ....", languageId ?? CurrentLanguageId));
                }
                public static string Splash2Header(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash2Header", "Describe your activity", languageId ?? CurrentLanguageId));
                }
                public static string Splash2Detail(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash2Detail", "Drinking coffee in 20 minutes? Are the kids coming to dinner tonight? A walk in the park during lunchtime ?", languageId ?? CurrentLanguageId));
                }
                public static string Splash3Header(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash3Header", "Invite your friends", languageId ?? CurrentLanguageId));
                }
                public static string Splash3Detail(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash3Detail", "Doing things together is much more fun than alone.", languageId ?? CurrentLanguageId));
                }
                public static string Splash4Header(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash4Header", "Swipe to accept", languageId ?? CurrentLanguageId));
                }
                public static string Splash4Detail(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash4Detail", "Your friends just have to swipe to accept or decline your invitation. The answers pop up in your ixdetec app and fun can start.", languageId ?? CurrentLanguageId));
                }
                public static string Splash5Header(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Splash5Header", "Start to ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string UserWithEmailExists(string param1, string param2, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UserWithEmailExists", "There is already a contact ({0} {1}) with this email address!", languageId ?? CurrentLanguageId), param1, param2);
                }
                public static string UserWithMobileExists(string param1, string param2, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UserWithMobileExists", "There is already a contact ({0} {1}) with this mobile number!", languageId ?? CurrentLanguageId), param1, param2);
                }
                public static string PeopleInvitedTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.PeopleInvitedTitle", "Invited friends", languageId ?? CurrentLanguageId));
                }
                public static string UnlimitedSeatsAvailable(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UnlimitedSeatsAvailable", "Unlimited seats available", languageId ?? CurrentLanguageId));
                }
                public static string InboxSeatsSubText(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.InboxSeatsSubText", "Available seats (you included)", languageId ?? CurrentLanguageId));
                }
                public static string FindUsOn(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.FindUsOn", "Find us on", languageId ?? CurrentLanguageId));
                }
                public static string Facebook(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Facebook", "Facebook", languageId ?? CurrentLanguageId));
                }
                public static string Twitter(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Twitter", "Twitter", languageId ?? CurrentLanguageId));
                }
                public static string Website(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Website", "Website", languageId ?? CurrentLanguageId));
                }
                public static string LikeUsOnFacebook(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.LikeUsOnFacebook", "Like us on Facebook", languageId ?? CurrentLanguageId));
                }
                public static string HelpUsToImprove(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.HelpUsToImprove", "Help us to improve ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string SendUsFeedback(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SendUsFeedback", "Send us feedback", languageId ?? CurrentLanguageId));
                }
                public static string RateTheApp(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.RateTheApp", "Rate the app", languageId ?? CurrentLanguageId));
                }
                public static string ContactUs(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactUs", "Contact us", languageId ?? CurrentLanguageId));
                }
                public static string FAQ(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.FAQ", "FAQ", languageId ?? CurrentLanguageId));
                }
                public static string TermsOfUse(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.TermsOfUse", "Terms of Use", languageId ?? CurrentLanguageId));
                }
                public static string PrivacyPolicy(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.PrivacyPolicy", "Privacy Policy", languageId ?? CurrentLanguageId));
                }
                public static string Version(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Version", "Version", languageId ?? CurrentLanguageId));
                }
                public static string InviteFriendsToUseIxdetec(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.InviteFriendsToUseIxdetec", "Invite friends to use ixdetec so they can create activities too!", languageId ?? CurrentLanguageId));
                }
                public static string Email(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Email", "Email", languageId ?? CurrentLanguageId));
                }
                public static string DisplayLanguage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.DisplayLanguage", "Set your ixdetec display language", languageId ?? CurrentLanguageId));
                }
                public static string ChooseLanguage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ChooseLanguage", "Choose language", languageId ?? CurrentLanguageId));
                }
                public static string EnterDescription(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EnterDescription", "Enter description", languageId ?? CurrentLanguageId));
                }
                public static string EnterLocation(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EnterLocation", "Enter location", languageId ?? CurrentLanguageId));
                }
                public static string EnterDateTime(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EnterDateTime", "Enter startdate", languageId ?? CurrentLanguageId));
                }
                public static string LanguageField(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.LanguageField", "Language", languageId ?? CurrentLanguageId));
                }
                public static string DetailLocation(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.DetailLocation", "Location", languageId ?? CurrentLanguageId));
                }
                public static string VenueName(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.VenueName", "Venue name", languageId ?? CurrentLanguageId));
                }
                public static string VenueLocationName(string location, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.VenueLocationName", "Search for places in: {0}", languageId ?? CurrentLanguageId), location);
                }
                public static string UseAddress(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UseAddress", "Use Address", languageId ?? CurrentLanguageId));
                }
                public static string SearchCity(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SearchCity", "Search city", languageId ?? CurrentLanguageId));
                }
                public static string SearchCityHelptext(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SearchCityHelptext", "Search and select the location you want to find places for.", languageId ?? CurrentLanguageId));
                }
                public static string TypeAnAddress(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.TypeAnAddress", "Type an address", languageId ?? CurrentLanguageId));
                }
                public static string CurrentLocation(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.CurrentLocation", "Current location", languageId ?? CurrentLanguageId));
                }
                public static string Search(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Search", "Search", languageId ?? CurrentLanguageId));
                }
                public static string ContactsToolbarFavorits(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactsToolbarFavorits", "Favorites", languageId ?? CurrentLanguageId));
                }
                public static string ContactsToolbarRecent(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactsToolbarRecent", "Recents", languageId ?? CurrentLanguageId));
                }
                public static string ContactsToolbarContacts(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactsToolbarContacts", "Friends", languageId ?? CurrentLanguageId));
                }
                public static string ContactsToolbarDjubbers(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactsToolbarDjubbers", "Ixdetecrs", languageId ?? CurrentLanguageId));
                }
                public static string ContactsToolbarAddContact(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactsToolbarAddContact", "Add a friend", languageId ?? CurrentLanguageId));
                }
                public static string ContactsFacebookFriend(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactsFacebookFriend", "I'm your facebook friend.", languageId ?? CurrentLanguageId));
                }
                public static string ContactsIxdetecFriend(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ContactsIxdetecFriend", "Hi, I'm using ixdetec.", languageId ?? CurrentLanguageId));
                }
                public static string InviteeListStatusAccepted(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.InviteeListStatusAccepted", "Accepted", languageId ?? CurrentLanguageId));
                }
                public static string InviteeListStatusDeclined(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.InviteeListStatusDeclined", "Declined", languageId ?? CurrentLanguageId));
                }
                public static string InviteeListStatusUnAnswered(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.InviteeListStatusUnAnswered", "No response", languageId ?? CurrentLanguageId));
                }
                public static string FreeSeats(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.FreeSeats", "Free seats", languageId ?? CurrentLanguageId));
                }
                public static string InviteMoreIxdetecButton(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.InviteMoreIxdetecButton", "Invite more", languageId ?? CurrentLanguageId));
                }
                public static string SearchContacts(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SearchContacts", "Search friends", languageId ?? CurrentLanguageId));
                }
                public static string SearchIxdetecrs(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SearchIxdetecrs", "Search ixdetecrs", languageId ?? CurrentLanguageId));
                }
                public static string WelcomePopUpTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.WelcomePopUpTitle", "Welcome", languageId ?? CurrentLanguageId));
                }
                public static string WelcomePopUpFirst(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.WelcomePopUpFirst", "Invite your friends on the fly and get instant response. Give ixdetec access to your contacts, so you can easily invite them.", languageId ?? CurrentLanguageId));
                }
                public static string WelcomePopUpSecond(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.WelcomePopUpSecond", "Don't worry, we will never post anything on your facebook wall. Create your first ixdetec now!", languageId ?? CurrentLanguageId));
                }
                public static string AddMoreContactsPopUpSecond(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.AddMoreContactsPopUpSecond", "Don't worry, we will never post anything automatically.", languageId ?? CurrentLanguageId));
                }
                public static string AddMoreContacts(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.AddMoreContacts", "Add more friends", languageId ?? CurrentLanguageId));
                }
                public static string PickFromYourHistory(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.PickFromYourHistory", "Pick from your history", languageId ?? CurrentLanguageId));
                }
                /// <summary>
                ///This header is used to indicate that this is a beta application.
                /// </summary>
                public static string BIndicator(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.BIndicator", "Beta version", languageId ?? CurrentLanguageId));
                }
                public static string UserKeyEmailInfoText(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UserKeyEmailInfoText", "You can link multiple email accounts to your Ixdetec account. This makes it easier for others to find you.", languageId ?? CurrentLanguageId));
                }
                public static string UserKeyMobileInfoText(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UserKeyMobileInfoText", "If you add your mobile number, ixdetec can also invite contacts without an email by SMS. And ixdetec will automatically detect which of your contacts already has ixdetec by matching their phone numbers.", languageId ?? CurrentLanguageId));
                }
                public static string UserKeyFacebookInfoText(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UserKeyFacebookInfoText", "Link your facebook to your ixdetec account. Other people will find you easier to ixdetec together.", languageId ?? CurrentLanguageId));
                }
                public static string UserKeyFacebookButton(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.UserKeyFacebookButton", "Link facebook", languageId ?? CurrentLanguageId));
                }
                public static string ResendUserKeyMailTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ResendUserKeyMailTitle", "Send mail again", languageId ?? CurrentLanguageId));
                }
                public static string ResendUserKeyMailMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ResendUserKeyMailMessage", "Are you sure you want to send the mail to confirm your email address again?", languageId ?? CurrentLanguageId));
                }
                public static string ResendUserKeyMobileTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ResendUserKeyMobileTitle", "Send message again", languageId ?? CurrentLanguageId));
                }
                public static string ResendUserKeyMobileMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ResendUserKeyMobileMessage", "Are you sure you want to send the message to confirm your mobile number again?", languageId ?? CurrentLanguageId));
                }
                public static string MultipleInvitees(string numberOfInvitees, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.MultipleInvitees", "{0} invitees", languageId ?? CurrentLanguageId), numberOfInvitees);
                }
                public static string SingleInvitee(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SingleInvitee", "1 invitee", languageId ?? CurrentLanguageId));
                }
                public static string ConfirmEmail(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ConfirmEmail", "Confirm email", languageId ?? CurrentLanguageId));
                }
                public static string ConfirmMobile(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ConfirmMobile", "Confirm mobile", languageId ?? CurrentLanguageId));
                }
                public static string VerifyEmailText(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.VerifyEmailText", "We sent a link to this email address. Open it to confirm the address, then tap Confirm email.", languageId ?? CurrentLanguageId));
                }
                public static string VerifyEmailPlaceholder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.VerifyEmailPlaceholder", "Confirmation", languageId ?? CurrentLanguageId));
                }
                public static string VerifyMobileText(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.VerifyMobileText", "We sent a link to this mobile number. Open it to confirm the number, then tap Confirm mobile.", languageId ?? CurrentLanguageId));
                }
                public static string VerifyMobilePlaceholder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.VerifyMobilePlaceholder", "Confirmation", languageId ?? CurrentLanguageId));
                }
                public static string RestartForLanguage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.RestartForLanguage", "Some texts change to the new language the next time Ixdetec starts.", languageId ?? CurrentLanguageId));
                }
                public static string MobileNumberFormatDescription(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.MobileNumberFormatDescription", "Your mobile number in international format.\n (+ countrycode + area code + number)", languageId ?? CurrentLanguageId));
                }
                public static string SetMailActiveForUserTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SetMailActiveForUserTitle", "Default email", languageId ?? CurrentLanguageId));
                }
                public static string SetMobileActiveForUserTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SetMobileActiveForUserTitle", "Default mobile", languageId ?? CurrentLanguageId));
                }
                public static string SetMailActiveForUserMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SetMailActiveForUserMessage", "Do you want to use this email as your default email address?", languageId ?? CurrentLanguageId));
                }
                public static string SetMobileActiveForUserMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SetMobileActiveForUserMessage", "Do you want to use this mobile as your default mobile number?", languageId ?? CurrentLanguageId));
                }
                public static string AddToCalendarTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.AddToCalendarTitle", "Calendar", languageId ?? CurrentLanguageId));
                }
                public static string AddToCalendarMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.AddToCalendarMessage", "Do you want to add this event to your calendar?", languageId ?? CurrentLanguageId));
                }
                public static string EmptyBoxNoAccepted(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EmptyBoxNoAccepted", "no accepted ixdetecs", languageId ?? CurrentLanguageId));
                }
                public static string EmptyBoxNoIncoming(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EmptyBoxNoIncoming", "no incoming ixdetecs", languageId ?? CurrentLanguageId));
                }
                public static string EmptyBoxNoDeclined(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EmptyBoxNoDeclined", "no declined ixdetecs", languageId ?? CurrentLanguageId));
                }
                public static string SelectInviteeTypeTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SelectInviteeTypeTitle", "Select the types of invitees to add to this ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string SelectInviteeTypeAccepted(string numberofacceptedinvitees, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SelectInviteeTypeAccepted", "Accepted invitees ({0})", languageId ?? CurrentLanguageId), numberofacceptedinvitees);
                }
                public static string SelectInviteeTypeUnanswered(string numberofunansweredinvitees, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SelectInviteeTypeUnanswered", "Unanswered invitees ({0})", languageId ?? CurrentLanguageId), numberofunansweredinvitees);
                }
                public static string SelectInviteeTypeDeclined(string numberofdeclinedinvitees, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.SelectInviteeTypeDeclined", "Declined invitees ({0})", languageId ?? CurrentLanguageId), numberofdeclinedinvitees);
                }
                public static string Perimeter(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.Perimeter", "Perimeter", languageId ?? CurrentLanguageId));
                }
                public static string PerimeterInMeterPlaceholder(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.PerimeterInMeterPlaceholder", "Enter perimeter in meters", languageId ?? CurrentLanguageId));
                }
                public static string ForPerimeterCoordinateAreMandatory(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ForPerimeterCoordinateAreMandatory", "For ixdetecs with perimeter coordinates for location are mandatory", languageId ?? CurrentLanguageId));
                }
                public static string EnablePushNotification(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EnablePushNotification", "Enable notifications", languageId ?? CurrentLanguageId));
                }
                public static string EnableContacts(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EnableContacts", "Enable contacts", languageId ?? CurrentLanguageId));
                }
                public static string EnableLocations(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.EnableLocations", "Enable locations", languageId ?? CurrentLanguageId));
                }
                public static string ShareIxdetec(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.ShareIxdetec", "Share this ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string AddIxdetecToMyFeed(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.AddIxdetecToMyFeed", "Join me on ixdetec: $1", languageId ?? CurrentLanguageId));
                }
                public static string TitleEmailInvite(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.TitleEmailInvite", "You are invited", languageId ?? CurrentLanguageId));
                }
                public static string MoreInfo(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Screens.MoreInfo", "More information", languageId ?? CurrentLanguageId));
                }
        }

        public static class Setup
        {
                public static string WelcomTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.WelcomTitle", "Congratulations", languageId ?? CurrentLanguageId));
                }
                public static string WelcomHelptext(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.WelcomHelptext", "You completed the first step by signing up! \nIxdetec needs a little more setup before you can use it. \nWe will guide you through these next setup steps ... and in a couple of minutes your are ready to ixdetec!", languageId ?? CurrentLanguageId));
                }
                public static string ProfileTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.ProfileTitle", "Profile", languageId ?? CurrentLanguageId));
                }
                public static string ProfileHelptext(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.ProfileHelptext", "In this step you can change your profile picture and language.", languageId ?? CurrentLanguageId));
                }
                public static string ContactTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.ContactTitle", "Contact", languageId ?? CurrentLanguageId));
                }
                public static string ContactHelptext(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.ContactHelptext", "Ixdetec is all about doing last minute, fun things with friends.\nWe can help you to find out who of your contacts are already using ixdetec and we make it very easy for you to invite your contacts to ixdetec together.", languageId ?? CurrentLanguageId));
                }
                public static string ContactQuestion(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.ContactQuestion", "Access to contacts", languageId ?? CurrentLanguageId));
                }
                public static string LocationQuestion(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.LocationQuestion", "Add location services", languageId ?? CurrentLanguageId));
                }
                public static string LocationTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.LocationTitle", "Location", languageId ?? CurrentLanguageId));
                }
                public static string LocationHelptext(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.LocationHelptext", "We can help you to find the perfect location for your ixdetecs.\nIxdetec makes it really easy for you to find locations, addresses and points of interests based on your current location.", languageId ?? CurrentLanguageId));
                }
                public static string UserKeysTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.UserKeysTitle", "How to find me?", languageId ?? CurrentLanguageId));
                }
                public static string UserKeysHelptext(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.UserKeysHelptext", "Add here all the email addresses and other accounts that will enable your friends to find you to ixdetec together.", languageId ?? CurrentLanguageId));
                }
                public static string AddUserKey(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.AddUserKey", "Add email addresses", languageId ?? CurrentLanguageId));
                }
                public static string ProcessingTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.ProcessingTitle", "Processing", languageId ?? CurrentLanguageId));
                }
                public static string ProcessingBusy(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.ProcessingBusy", "Let us setup your device.\nThis will only take a few seconds.", languageId ?? CurrentLanguageId));
                }
                public static string MobileNumberTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.MobileNumberTitle", "Make it easy", languageId ?? CurrentLanguageId));
                }
                public static string MobileNumberHelptext(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Setup.MobileNumberHelptext", "Friends who have your phone number in their contact book will be able to find you on ixdetec. We will never display your phone number to other people.", languageId ?? CurrentLanguageId));
                }
        }

        public static class DateTimeResources
        {
                public static string Now(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.Now", "Now", languageId ?? CurrentLanguageId));
                }
                public static string Today(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.Today", "Today", languageId ?? CurrentLanguageId));
                }
                public static string Yesterday(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.Yesterday", "Yesterday", languageId ?? CurrentLanguageId));
                }
                public static string OnehOurAgo(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.OnehOurAgo", "1 hour ago", languageId ?? CurrentLanguageId));
                }
                public static string OneMinuteAgo(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.OneMinuteAgo", "1 minute ago", languageId ?? CurrentLanguageId));
                }
                public static string MinutesAgo(string param1, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.MinutesAgo", "{0} minutes ago", languageId ?? CurrentLanguageId), param1);
                }
                public static string HourssAgo(string param1, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.HourssAgo", "{0} hours ago", languageId ?? CurrentLanguageId), param1);
                }
                public static string DaysAgo(string param1, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("DateTimeResources.DaysAgo", "{0} days ago", languageId ?? CurrentLanguageId), param1);
                }
        }

        public static class Messages
        {
                public static string ClientUpdateAvailable(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ClientUpdateAvailable", "A new version of ixdetec is available. Do you want to install the update now?", languageId ?? CurrentLanguageId));
                }
                public static string ClientUpdateAvailableForce(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ClientUpdateAvailableForce", "A new version of ixdetec is available. You need to install this update before you can use ixdetec again.", languageId ?? CurrentLanguageId));
                }
                public static string NoNetwork(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoNetwork", "No internet connection.", languageId ?? CurrentLanguageId));
                }
                public static string Starting(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.Starting", "starting the engine", languageId ?? CurrentLanguageId));
                }
                public static string NoContactsSelected(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoContactsSelected", "No friends were selected for this ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string ValidationMandatory(string param1, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ValidationMandatory", "Missing input for {0}.", languageId ?? CurrentLanguageId), param1);
                }
                public static string ValidationLength(string param1, string param2, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ValidationLength", "Length for {0} should be at least {1}.", languageId ?? CurrentLanguageId), param1, param2);
                }
                public static string ValidationEmail(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ValidationEmail", "Invalid email address.", languageId ?? CurrentLanguageId));
                }
                public static string ConfirmationTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ConfirmationTitle", "Confirmation", languageId ?? CurrentLanguageId));
                }
                public static string ConfirmationMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ConfirmationMessage", "Are you sure?", languageId ?? CurrentLanguageId));
                }
                public static string CancelIxdetecConfirmationTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.CancelIxdetecConfirmationTitle", "Cancel this ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string CancelIxdetecConfirmationMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.CancelIxdetecConfirmationMessage", "Are you sure to cancel this ixdetec?", languageId ?? CurrentLanguageId));
                }
                public static string FacebookDisclaimer(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.FacebookDisclaimer", "We will never post on your facebook wall without your permission!", languageId ?? CurrentLanguageId));
                }
                public static string FeedbackMailAddress(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.FeedbackMailAddress", "feedback@activityapp.example", languageId ?? CurrentLanguageId));
                }
                public static string FeedbackMailSubject(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.FeedbackMailSubject", "I want to send feedback about ixdetec.", languageId ?? CurrentLanguageId));
                }
                public static string ContactMailAddress(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ContactMailAddress", "Contact@activityapp.example", languageId ?? CurrentLanguageId));
                }
                public static string Shake2ReportEmail(string languageId= null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.Shake2ReportEmail", "reports@activityapp.example", languageId ?? CurrentLanguageId));
                }
                public static string Shake2ReportTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.Shake2ReportTitle", "Ixdetec", languageId ?? CurrentLanguageId));
                }
                public static string ContactMailSubject(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ContactMailSubject", "I want to get in contact with Ixdetec.", languageId ?? CurrentLanguageId));
                }
                public static string IxdetecFacebookProfileId(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.IxdetecFacebookProfileId", "<FACEBOOK_PROFILE_ID>", languageId ?? CurrentLanguageId));
                }
                public static string IxdetecTwitterProfileId(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.IxdetecTwitterProfileId", "activityapp", languageId ?? CurrentLanguageId));
                }
                public static string TellAFriendMailSubject(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.TellAFriendMailSubject", "I'm using ixdetec now!", languageId ?? CurrentLanguageId));
                }
                public static string TellAFriendMailBody(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.TellAFriendMailBody", "Hey, I'm using a new application on my smartphone called ixdetec to get all my friends together for my fun activities. A walk in the park this afternoon, having a drink this evening, visit the city center on Saturday? It's much more fun with my friends. Ixdetec is so easy and fast to use that I'm using it daily! And it's for free! Try it from the App Store now: http://www.appstore.com/<APP_STORE_NAME> or Google Play store https://play.google.com/store/apps/details?id=<PLAY_STORE_APP_ID> ! See you on ixdetec soon!", languageId ?? CurrentLanguageId));
                }
                public static string ShareTwitterMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ShareTwitterMessage", "I'm using @activityapp! Great #app to #invite your friends and get instant #response! Fast and easy. #free #store.", languageId ?? CurrentLanguageId));
                }
                public static string ShareFacebookMessage(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.ShareFacebookMessage", "I am using #ixdetec app now to invite my friends on the fly and get instant response. I like it very much and it's so easy that I use it daily. Download the app now: http://www.appstore.com/<APP_STORE_NAME> or https://play.google.com/store/apps/details?id=<PLAY_STORE_APP_ID> and enjoy doing fun activities together. It's for free!", languageId ?? CurrentLanguageId));
                }
                public static string NoFacebookConfiguredTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoFacebookConfiguredTitle", "Facebook", languageId ?? CurrentLanguageId));
                }
                public static string NoTwitterConfiguredTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoTwitterConfiguredTitle", "Twitter", languageId ?? CurrentLanguageId));
                }
                public static string NoEmailConfiguredTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoEmailConfiguredTitle", "Email", languageId ?? CurrentLanguageId));
                }
                public static string NoFacebookConfigured(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoFacebookConfigured", "To share to facebook you need to configure the settings of your device.", languageId ?? CurrentLanguageId));
                }
                public static string NoTwitterConfigured(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoTwitterConfigured", "To share to twitter you need to configure the settings of your device.", languageId ?? CurrentLanguageId));
                }
                public static string NoEmailConfigured(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoEmailConfigured", "You don't have an Email account configured on this device.", languageId ?? CurrentLanguageId));
                }
                public static string FacebookNoAccess(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.FacebookNoAccess", "You have revoked Facebook permissions to use ixdetec. In order to use Facebook with ixdetec you need to grant access.", languageId ?? CurrentLanguageId));
                }
                public static string StartDateNotFutureEnough(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.StartDateNotFutureEnough", "The date you selected is not far enough in the future. Your invitees need to have enough time to respond.", languageId ?? CurrentLanguageId));
                }
                public static string TooMuchSeats(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.TooMuchSeats", "The number of seats will never be filled if you keep this a closed invitation. Make this an open ixdetec, add invitees or lower the number of seats.", languageId ?? CurrentLanguageId));
                }
                public static string EnableContactPrivacySettingsDescription(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.EnableContactPrivacySettingsDescription", "If you want to give access to Ixdetec to your email contacts you need to enable this in the privacy settings of your phone.", languageId ?? CurrentLanguageId));
                }
                public static string EnableContactPrivacySettingsTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.EnableContactPrivacySettingsTitle", "Access to contacts", languageId ?? CurrentLanguageId));
                }
                public static string NoLocationSelected(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoLocationSelected", "No location selected", languageId ?? CurrentLanguageId));
                }
                public static string LocationSelected(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.LocationSelected", "Location selected", languageId ?? CurrentLanguageId));
                }
                public static string IxdetecCreated(string shareLink, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.IxdetecCreated", "Your ixdetec has been created. Share it with this link: {0}", languageId ?? CurrentLanguageId), shareLink);
                }
                public static string NoDescriptionProvided(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.NoDescriptionProvided", "No description provided", languageId ?? CurrentLanguageId));
                }
                public static string EnableCalendarPrivacySettingsTitle(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.EnableCalendarPrivacySettingsTitle", "Access to calendar", languageId ?? CurrentLanguageId));
                }
                public static string EnableCalendarPrivacySettingsDescription(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.EnableCalendarPrivacySettingsDescription", "If you want to give access to ixdetec to your calendar you need to enable this in the privacy settings of your phone.", languageId ?? CurrentLanguageId));
                }
                public static string SystemErrorInDebug(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.SystemErrorInDebug", "THIS ERROR IS ONLY SHOWN IN DEBUG", languageId ?? CurrentLanguageId));
                }
                public static string UserKeyMailSent(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.UserKeyMailSent", "An email has been sent to your email account to confirm this email address. Please check your email and click the link.", languageId ?? CurrentLanguageId));
                }
                public static string MobileMessageSent(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.MobileMessageSent", "A text message has been sent to your mobile to confirm this mobile number. Please check your messages and click the link.", languageId ?? CurrentLanguageId));
                }
                public static string InvalidPhoneNumber(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.InvalidPhoneNumber", "This is not a valid phone number. You should add a mobile number in international format.\n (+ countrycode + area code + number)", languageId ?? CurrentLanguageId));
                }
                public static string InvalidMobileNumber(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.InvalidMobileNumber", "This number is not a mobile number. The number should be able to receive messages.", languageId ?? CurrentLanguageId));
                }
                public static string EmailOrMobileShouldBeEntered(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.EmailOrMobileShouldBeEntered", "An email address or a mobile phonenumber should be entered in order to contact your invitee.", languageId ?? CurrentLanguageId));
                }
                public static string InvalidUrl(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.InvalidUrl", "The Url is not in a correct format.", languageId ?? CurrentLanguageId));
                }
                public static string MessageNeedDifferentMobileNumber(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.MessageNeedDifferentMobileNumber", "This is your own mobile number. Please enter the mobile number of your contact.", languageId ?? CurrentLanguageId));
                }
                public static string MessageNeedDifferentEmail(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Messages.MessageNeedDifferentEmail", "This is your own email address. Please enter the email address of your contact.", languageId ?? CurrentLanguageId));
                }
        }

        public static class ServerErrorCodes
        {
                public static string auth1(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.auth1", "Combination of email address and password is incorrect. Did you already signed up?", languageId ?? CurrentLanguageId));
                }
                public static string auth3(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.auth3", "User already exists.", languageId ?? CurrentLanguageId));
                }
                public static string auth4(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.auth4", "You have removed the ixdetec app from facebook. In order to use facebook with ixdetec you need to grant access.", languageId ?? CurrentLanguageId));
                }
                public static string auth5(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.auth5", "An email has been sent to your email address to activate your ixdetec account. Please check your email and click the link.", languageId ?? CurrentLanguageId));
                }
                public static string auth6(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.auth6", "Your account has been blocked.", languageId ?? CurrentLanguageId));
                }
                public static string auth7(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.auth7", "User is unknown, please sign up first.", languageId ?? CurrentLanguageId));
                }
                public static string uk01(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.uk01", "This facebook is already linked to your ixdetec account.", languageId ?? CurrentLanguageId));
                }
                public static string uk02(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.uk02", "This email address is already linked to your ixdetec account.", languageId ?? CurrentLanguageId));
                }
                public static string uk03(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.uk03", "This facebook is already linked to another ixdetec account.", languageId ?? CurrentLanguageId));
                }
                public static string uk04(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.uk04", "This email address is already linked to another ixdetec account.", languageId ?? CurrentLanguageId));
                }
                public static string uk05(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.uk05", "This mobile number is already linked to your ixdetec account.", languageId ?? CurrentLanguageId));
                }
                public static string uk06(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.uk06", "This mobile number is already linked to another ixdetec account.", languageId ?? CurrentLanguageId));
                }
                public static string uk07(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.uk07", "This mobile number is not valid.", languageId ?? CurrentLanguageId));
                }
                public static string dj01(string numberOfSMSInvitees, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.dj01", "You can only invite a maximum of {0} invitees by SMS per ixdetec.", languageId ?? CurrentLanguageId), numberOfSMSInvitees);
                }
                public static string dj02(string numberOfSMSInvitees, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.dj02", "You can only invite a maximum of {0} invitees by SMS per week.", languageId ?? CurrentLanguageId), numberOfSMSInvitees);
                }
                public static string ServerError_500(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.ServerError_500", "Ixdetec server not available.", languageId ?? CurrentLanguageId));
                }
                public static string ServerError_405(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.ServerError_405", "Error communicating with the ixdetec server (405).", languageId ?? CurrentLanguageId));
                }
                public static string ServerError_404(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.ServerError_404", "Error communicating with the ixdetec server (404).", languageId ?? CurrentLanguageId));
                }
                public static string ServerError_403(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.ServerError_403", "Error communicating with the ixdetec server (403).", languageId ?? CurrentLanguageId));
                }
                public static string ServerError_401(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.ServerError_401", "Error communicating with the ixdetec server (401).", languageId ?? CurrentLanguageId));
                }
                public static string ServerError_400(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.ServerError_400", "Error communicating with the ixdetec server (400).", languageId ?? CurrentLanguageId));
                }
                public static string General(string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("ServerErrorCodes.General", "Error communicating with the ixdetec server.", languageId ?? CurrentLanguageId));
                }
        }

        public static class Notifications
        {
                public static string CreateBigIxdetecForOwner(string numberoffriends, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.CreateBigIxdetecForOwner", "You invited {0} friends for: {1}", languageId ?? CurrentLanguageId), numberoffriends, description);
                }
                public static string CreateIxdetecForOwner(string friends, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.CreateIxdetecForOwner", "You invited {0} for: {1}", languageId ?? CurrentLanguageId), friends, description);
                }
                public static string CreateIxdetecForInvitee(string owner, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.CreateIxdetecForInvitee", "{0} invited you for: {1}", languageId ?? CurrentLanguageId), owner, description);
                }
                public static string CreateSystemIxdetecForInvitee(string owner, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.CreateSystemIxdetecForInvitee", "{0} sends: {1}.", languageId ?? CurrentLanguageId), owner, description);
                }
                public static string AcceptIxdetecForUser(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.AcceptIxdetecForUser", "You accepted for: {0}", languageId ?? CurrentLanguageId), description);
                }
                public static string AcceptYesNoIxdetecForUser(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.AcceptYesNoIxdetecForUser", "You said yes for: {0}.", languageId ?? CurrentLanguageId), description);
                }
                public static string AcceptIxdetecForOther(string invitee, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.AcceptIxdetecForOther", "{0} accepted for: {1}", languageId ?? CurrentLanguageId), invitee, description);
                }
                public static string DeclineIxdetecForUser(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.DeclineIxdetecForUser", "You declined for: {0}", languageId ?? CurrentLanguageId), description);
                }
                public static string DeclineYesNoIxdetecForUser(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.DeclineYesNoIxdetecForUser", "You said no for: {0}.", languageId ?? CurrentLanguageId), description);
                }
                public static string DeclineIxdetecForOther(string invitee, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.DeclineIxdetecForOther", "{0} declined for: {1}", languageId ?? CurrentLanguageId), invitee, description);
                }
                public static string CancelIxdetecForOwner(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.CancelIxdetecForOwner", "You cancelled {0}", languageId ?? CurrentLanguageId), description);
                }
                public static string CancelIxdetecForOther(string owner, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.CancelIxdetecForOther", "{0} just cancelled: {1}", languageId ?? CurrentLanguageId), owner, description);
                }
                public static string InviteMoreBigForOwner(string numberoffriends, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.InviteMoreBigForOwner", "You invited {0} more friend(s) to: {1}", languageId ?? CurrentLanguageId), numberoffriends, description);
                }
                public static string InviteMoreForOwner(string friends, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.InviteMoreForOwner", "You invited {0} to: {1}", languageId ?? CurrentLanguageId), friends, description);
                }
                public static string InviteMoreForInvitee(string owner, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.InviteMoreForInvitee", "{0} invited you to: {1}", languageId ?? CurrentLanguageId), owner, description);
                }
                public static string InviteMoreForOther(string owner, string numberoffriends, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.InviteMoreForOther", "{0} invited {1} more friend(s) for: {2}", languageId ?? CurrentLanguageId), owner, numberoffriends, description);
                }
                public static string ForwardIxdetecForOwner(string inviter, string description, string numberoffriends, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.ForwardIxdetecForOwner", "{0} forwarded your ixdetec: {1} to {2} more friend(s).", languageId ?? CurrentLanguageId), inviter, description, numberoffriends);
                }
                public static string ForwardIxdetecForUser(string owner, string description, string numberoffriends, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.ForwardIxdetecForUser", "You forwarded the ixdetec: {1} from {0} to {2} more friend(s).", languageId ?? CurrentLanguageId), owner, description, numberoffriends);
                }
                public static string ForwardIxdetecForOther(string inviter, string numberoffriends, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.ForwardIxdetecForOther", "{0} invited {1} more friend(s) for: {2}", languageId ?? CurrentLanguageId), inviter, numberoffriends, description);
                }
                public static string ForwardIxdetecForInvitee(string inviter, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.ForwardIxdetecForInvitee", "{0} invited you for: {1}", languageId ?? CurrentLanguageId), inviter, description);
                }
                public static string LastSeatTakenForOwner(string invitee, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.LastSeatTakenForOwner", "{0} took the last seat for: {1}. Fun can start!", languageId ?? CurrentLanguageId), invitee, description);
                }
                public static string LastSeatTakenForUser(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.LastSeatTakenForUser", "Lucky you! You just accepted the last seat for: {0}", languageId ?? CurrentLanguageId), description);
                }
                public static string LastSeatTakenForOther(string invitee, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.LastSeatTakenForOther", "{0} took the last seat for: {1} Fun can start!", languageId ?? CurrentLanguageId), invitee, description);
                }
                public static string LastSeatTakenForUndecided(string invitee, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.LastSeatTakenForUndecided", "{0} took the last seat for: {1} You missed this ixdetec :-(", languageId ?? CurrentLanguageId), invitee, description);
                }
                public static string SeatBackAvailableForOwner(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.SeatBackAvailableForOwner", "1 seat back available for: {0}", languageId ?? CurrentLanguageId), description);
                }
                public static string SeatBackAvailableForUndecided(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.SeatBackAvailableForUndecided", "1 seat back available for: {0}. Accept quicly, first swipe, first serve!", languageId ?? CurrentLanguageId), description);
                }
                public static string FreeSeatsAvailableForOwner(string numberoffreeseat, string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.FreeSeatsAvailableForOwner", "Still {0} seats free for: {1}. Invite some more friends.", languageId ?? CurrentLanguageId), numberoffreeseat, description);
                }
                public static string OneFreeSeatsAvailableForOwner(string description, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.OneFreeSeatsAvailableForOwner", "Still 1 seat free for: {0}. Invite some more friends.", languageId ?? CurrentLanguageId), description);
                }
                public static string NewFacebookContact(string contactname, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.NewFacebookContact", "Your facebook friend: {0} is also using ixdetec now!", languageId ?? CurrentLanguageId), contactname);
                }
                public static string NewContact(string contactname, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.NewContact", "Your contact: {0} is also using ixdetec now!", languageId ?? CurrentLanguageId), contactname);
                }
                public static string PasswordHasChanged(string contactname, string languageId = null)
                {
                    return string.Format(CxTranslationManager.GetText("Notifications.PasswordHasChanged", "Just to notify you that the password for your ixdetec account has been changed. If you have not recently changed that password, someone else did.", languageId ?? CurrentLanguageId), contactname);
                }
        }
    }
}
