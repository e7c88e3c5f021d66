namespace Ixdetec.Shared.Resources
{
    /// <summary>
    /// Class Screens.
    /// </summary>
    public struct ScreensKeys
    {
        /// <summary>
        /// Identifies the Screens.Add resource.
        /// </summary>
        public const string Add = "Screens.Add";
        
        /// <summary>
        /// Identifies the Screens.Done resource.
        /// </summary>
        public const string Done = "Screens.Done";
        
        /// <summary>
        /// Identifies the Screens.Next resource.
        /// </summary>
        public const string Next = "Screens.Next";
        
        /// <summary>
        /// Identifies the Screens.Now resource.
        /// </summary>
        public const string Now = "Screens.Now";
        
        /// <summary>
        /// Identifies the Screens.SignUp resource.
        /// </summary>
        public const string SignUp = "Screens.SignUp";
        
        /// <summary>
        /// Identifies the Screens.Login resource.
        /// </summary>
        public const string Login = "Screens.Login";
        
        /// <summary>
        /// Identifies the Screens.SignOut resource.
        /// </summary>
        public const string SignOut = "Screens.SignOut";
                
        /// <summary>
        /// Identifies the Screens.OK resource.
        /// </summary>
        public const string OK = "Screens.OK";

        /// <summary>
        /// Identifies the Screens.Cancel resource.
        /// </summary>
        public const string Cancel = "Screens.Cancel";

        /// <summary>
        /// Constant Yes.
        /// </summary>
        public const string Yes = "Screens.Yes";

        /// <summary>
        /// Constant No.
        /// </summary>
        public const string No = "Screens.No";
        
        /// <summary>
        /// Identifies the Screens.ChangePassword resource.
        /// </summary>
        public const string ChangePassword = "Screens.ChangePassword";
        
        
        /// <summary>
        /// Identifies the Screens.NewPasswordPlaceholder resource.
        /// </summary>
        public const string NewPasswordPlaceholder = "Screens.NewPasswordPlaceholder";
        
        /// <summary>
        /// Identifies the Screens.RepeatPasswordPlaceholder resource.
        /// </summary>
        public const string RepeatPasswordPlaceholder = "Screens.RepeatPasswordPlaceholder";
        
        /// <summary>
        /// Identifies the Screens.PasswordCompareError resource.
        /// </summary>
        public const string PasswordCompareError = "Screens.PasswordCompareError";

        
        /// <summary>
        /// Constant CHANGED_PASSWORD.
        /// </summary>
        public const string ChangedPassword = "Screens.ChangedPassword";
        
        /// <summary>
        /// Identifies the Screens.ChangeUserKeys resource.
        /// </summary>
        public const string ChangeUserKeys = "Screens.ChangeUserKeys";
        
        /// <summary>
        /// Identifies the Screens.FeedBack resource.
        /// </summary>
        public const string FeedBack = "Screens.FeedBack";
        
        /// <summary>
        /// Identifies the Screens.EditProfile resource.
        /// </summary>
        public const string EditProfile = "Screens.EditProfile";
        
        /// <summary>
        /// Identifies the Screens.Home resource.
        /// </summary>
        public const string Home = "Screens.Home";
        
        /// <summary>
        /// Identifies the Screens.TellAFriend resource.
        /// </summary>
        public const string TellAFriend = "Screens.TellAFriend";
        
        /// <summary>
        /// Identifies the Screens.Help resource.
        /// </summary>
        public const string Help = "Screens.Help";
        
        /// <summary>
        /// Identifies the Screens.About resource.
        /// </summary>
        public const string About = "Screens.About";
        
        /// <summary>
        /// Identifies the Screens.ChangeAvatarTitle resource.
        /// </summary>
        public const string ChangeAvatarTitle = "Screens.ChangeAvatarTitle";
                
        /// <summary>
        /// Identifies the Screens.ChooseFromLibrary resource.
        /// </summary>
        public const string ChooseFromLibrary = "Screens.ChooseFromLibrary";
        
        /// <summary>
        /// Identifies the Screens.TakePicture resource.
        /// </summary>
        public const string TakePicture = "Screens.TakePicture";
        
        /// <summary>
        /// Identifies the Screens.AcceptIxdetecButton resource.
        /// </summary>
        public const string AcceptIxdetecButton = "Screens.AcceptIxdetecButton";
        
        /// <summary>
        /// Identifies the Screens.RejectIxdetecButton resource.
        /// </summary>
        public const string RejectIxdetecButton = "Screens.RejectIxdetecButton";
                
        /// <summary>
        /// Identifies the Screens.EditIxdetecButton resource.
        /// </summary>
        public const string EditIxdetecButton = "Screens.EditIxdetecButton";

        /// <summary>
        /// Identifies the Screens.CancelIxdetecButton resource.
        /// </summary>
        public const string CancelIxdetecButton = "Screens.CancelIxdetecButton";
        
        /// <summary>
        /// Identifies the Screens.SelectContacts resource.
        /// </summary>
        public const string SelectContacts = "Screens.SelectContacts";

        /// <summary>
        /// Identifies the Screens.AddContact resource.
        /// </summary>
        public const string AddContact = "Screens.AddContact";

        /// <summary>
        /// Identifies the Screens.NewIxdetec resource.
        /// </summary>
        public const string NewIxdetec = "Screens.NewIxdetec";
        
        /// <summary>
        /// Identifies the Screens.EditIxdetec resource.
        /// </summary>
        public const string EditIxdetec = "Screens.EditIxdetec";
        
        /// <summary>
        /// Identifies the Screens.CopyIxdetec resource.
        /// </summary>
        public const string CopyIxdetec = "Screens.CopyIxdetec";
        
        /// <summary>
        /// Identifies the Screens.EmailField resource.
        /// </summary>
        public const string EmailField = "Screens.EmailField";
        
        /// <summary>
        /// Identifies the Screens.MobileField resource.
        /// </summary>
        public const string MobileField = "Screens.MobileField";
                
        /// <summary>
        /// Identifies the Screens.FirstNameField resource.
        /// </summary>
        public const string FirstNameField = "Screens.FirstNameField";
        
        /// <summary>
        /// Identifies the Screens.LastNameField resource.
        /// </summary>
        public const string LastNameField = "Screens.LastNameField";
        
        /// <summary>
        /// Identifies the Screens.PasswordField resource.
        /// </summary>
        public const string PasswordField = "Screens.PasswordField";
        
        /// <summary>
        /// Identifies the Screens.ChoosePasswordField resource.
        /// </summary>
        public const string ChoosePasswordField = "Screens.ChoosePasswordField";

        /// <summary>
        /// Identifies the Screens.Go resource.
        /// </summary>
        public const string Go = "Screens.Go";
        
        /// <summary>
        /// Identifies the Screens.Save resource.
        /// </summary>
        public const string Save = "Screens.Save";
                
        /// <summary>
        /// Identifies the Screens.SignUpFacebook resource.
        /// </summary>
        public const string SignUpFacebook = "Screens.SignUpFacebook";
        
        /// <summary>
        /// Identifies the Screens.LoginFacebook resource.
        /// </summary>
        public const string LoginFacebook = "Screens.LoginFacebook";
                
        /// <summary>
        /// Identifies the Screens.Or resource.
        /// </summary>
        public const string Or = "Screens.Or";
        
        /// <summary>
        /// Identifies the Screens.ForgotPassword resource.
        /// </summary>
        public const string ForgotPassword = "Screens.ForgotPassword";
        
        /// <summary>
        /// Identifies the Screens.ForgotPasswordMessage resource.
        /// </summary>
        public const string ForgotPasswordMessage = "Screens.ForgotPasswordMessage";
        
        /// <summary>
        /// Identifies the Screens.SignUpDisclaimer resource.
        /// </summary>
        public const string SignUpDisclaimer = "Screens.SignUpDisclaimer";
        
        /// <summary>
        /// Constant DESCRIPTION_PLACE_HOLDER.
        /// </summary>
        public const string DescriptionPlaceHolder = "Screens.DescriptionPlaceHolder";

        /// <summary>
        /// Constant URL_PLACE_HOLDER.
        /// </summary>
        public const string URLPlaceHolder = "Screens.URLPlaceHolder";

        /// <summary>
        /// Constant START_DATE_PLACE_HOLDER.
        /// </summary>
        public const string StartDatePlaceHolder = "Screens.StartDatePlaceHolder";
        
        /// <summary>
        /// Constant LOCATION_PLACE_HOLDER.
        /// </summary>
        public const string LocationPlaceHolder = "Screens.LocationPlaceHolder";

        /// <summary>
        /// Constant INVITED.
        /// </summary>
        public const string InviteOnly = "Screens.InviteOnly";

        /// <summary>
        /// Constant NO_FORWARDING.
        /// </summary>
        public const string NoForwarding = "Screens.NoForwarding";

        /// <summary>
        /// Constant OPEN.
        /// </summary>
        public const string OpenInvitation = "Screens.OpenInvitation";

        /// <summary>
        /// Constant FORWARDING.
        /// </summary>
        public const string WithForwarding = "Screens.WithForwarding";
        
        /// <summary>
        /// Constant UNLIMITED.
        /// </summary>
        public const string Unlimited = "Screens.Unlimited";

        /// <summary>
        /// Constant ACTIVITY_TYPE.
        /// </summary>
        public const string Activity = "Screens.Activity";

        /// <summary>
        /// Identifies the Screens.Splash1Header resource.
        /// </summary>
        public const string Splash1Header = "Screens.Splash1Header";
        
        /// <summary>
        /// Identifies the Screens.Splash1Detail resource.
        /// </summary>
        public const string Splash1Detail = "Screens.Splash1Detail";
                
        /// <summary>
        /// Identifies the Screens.Splash2Header resource.
        /// </summary>
        public const string Splash2Header = "Screens.Splash2Header";
        
        /// <summary>
        /// Identifies the Screens.Splash2Detail resource.
        /// </summary>
        public const string Splash2Detail = "Screens.Splash2Detail";
        
        /// <summary>
        /// Identifies the Screens.Splash3Header resource.
        /// </summary>
        public const string Splash3Header = "Screens.Splash3Header";
        
        /// <summary>
        /// Identifies the Screens.Splash3Detail resource.
        /// </summary>
        public const string Splash3Detail = "Screens.Splash3Detail";
        
        /// <summary>
        /// Identifies the Screens.Splash4Header resource.
        /// </summary>
        public const string Splash4Header = "Screens.Splash4Header";
        
        /// <summary>
        /// Identifies the Screens.Splash4Detail resource.
        /// </summary>
        public const string Splash4Detail = "Screens.Splash4Detail";
        
        /// <summary>
        /// Identifies the Screens.Splash5Header resource.
        /// </summary>
        public const string Splash5Header = "Screens.Splash5Header";
        
        /// <summary>
        /// Identifies the Screens.UserWithEmailExists resource.
        /// </summary>
        public const string UserWithEmailExists = "Screens.UserWithEmailExists";

        /// <summary>
        /// Identifies the Screens.UserWithMobileExists resource.
        /// </summary>
        public const string UserWithMobileExists = "Screens.UserWithMobileExists";

        /// <summary>
        /// Constant People Invited resource.
        /// </summary>
        public const string PeopleInvitedTitle = "Screens.PeopleInvitedTitle";

        /// <summary>
        /// Constant Seats Available resource.
        /// </summary>
        public const string UnlimitedSeatsAvailable = "Screens.UnlimitedSeatsAvailable";

        /// <summary>
        /// Constant SeatsSubText resource.
        /// </summary>
        public const string InboxSeatsSubText = "Screens.InboxSeatsSubText";

        /// <summary>
        /// Constant FindUsOnHeader resource.
        /// </summary>
        public const string FindUsOn = "Screens.FindUsOn";

        /// <summary>
        /// Constant FacebookHeader resource.
        /// </summary>
        public const string Facebook = "Screens.Facebook";

        /// <summary>
        /// Constant TwitterHeader resource.
        /// </summary>
        public const string Twitter = "Screens.Twitter";

        /// <summary>
        /// Constant WebsiteHeader resource.
        /// </summary>
        public const string Website = "Screens.Website";

        /// <summary>
        /// Constant LikeUsOnFacebook resource.
        /// </summary>
        public const string LikeUsOnFacebook = "Screens.LikeUsOnFacebook";

        /// <summary>
        /// Constant HelpUsToImprove resource.
        /// </summary>
        public const string HelpUsToImprove = "Screens.HelpUsToImprove";

        /// <summary>
        /// Constant SendUsFeedback resource.
        /// </summary>
        public const string SendUsFeedback = "Screens.SendUsFeedback";

        /// <summary>
        /// Constant RateTheApp resource.
        /// </summary>
        public const string RateTheApp = "Screens.RateTheApp";

        /// <summary>
        /// Constant ContactUsHeader resource.
        /// </summary>
        public const string ContactUs = "Screens.ContactUs";

        /// <summary>
        /// Constant FrequentlyAskedQuestions resource.
        /// </summary>
        public const string FAQ = "Screens.FAQ";

        /// <summary>
        /// Constant TermsOfUse resource.
        /// </summary>
        public const string TermsOfUse = "Screens.TermsOfUse";

        /// <summary>
        /// Constant PrivacyPolicy resource.
        /// </summary>
        public const string PrivacyPolicy = "Screens.PrivacyPolicy";
        
        /// <summary>
        /// Identifies the Screens.Version resource.
        /// </summary>
        public const string Version = "Screens.Version";
        
        /// <summary>
        /// Identifies the Screens.InviteFriendsToUseIxdetec resource.
        /// </summary>
        public const string InviteFriendsToUseIxdetec = "Screens.InviteFriendsToUseIxdetec";

        /// <summary>
        /// Identifies the Screens.Email resource.
        /// </summary>
        public const string Email = "Screens.Email";
        
        /// <summary>
        /// Identifies the Screens.DisplayLanguage resource.
        /// </summary>
        public const string DisplayLanguage = "Screens.DisplayLanguage";
        
        /// <summary>
        /// Identifies the Screens.ChooseLanguage resource.
        /// </summary>
        public const string ChooseLanguage = "Screens.ChooseLanguage";
                
        // Ixdetec Steps.
        /// <summary>
        /// Identifies the Screens.EnterDescription resource.
        /// </summary>
        public const string EnterDescription = "Screens.EnterDescription";

        /// <summary>
        /// Constant WHERE.
        /// </summary>
        public const string EnterLocation = "Screens.EnterLocation";

        /// <summary>
        /// Identifies the Screens.EnterDateTime resource.
        /// </summary>
        public const string EnterDateTime = "Screens.EnterDateTime";

        // Profile edit screen
        /// <summary>
        /// Identifies the Screens.LanguageField resource.
        /// </summary>
        public const string LanguageField = "Screens.LanguageField";
                
        // Location screens
        public const string DetailLocation = "Screens.DetailLocation";
        
        /// <summary>
        /// Screens resource keys. The text after "Screens." must match an entry name in the
        /// translated screen texts, so renaming a constant's value breaks the lookup even if the
        /// constant name stays the same.
        /// </summary>
        public const string VenueName = "Screens.VenueName";

        /// <summary>
        /// Each key is the class prefix "Screens." followed by the constant name. Keep that rule
        /// when adding keys so lookups stay predictable.
        /// </summary>
        public const string VenueLocationName = "Screens.VenueLocationName";

        /// <summary>
        /// This lookup key must match a translation entry exactly. The comparison may be case
        /// sensitive, so keep the casing as it is.
        /// </summary>
        public const string UseAddress = "Screens.UseAddress";

        /// <summary>
        /// Key for the city search field. The value must stay the same as the resource entry name.
        /// </summary>
        public const string SearchCity = "Screens.SearchCity";

        /// <summary>
        /// The key is spelled "Helptext" with a lower case "t". The resource entry must use the
        /// same spelling.
        /// </summary>
        public const string SearchCityHelptext = "Screens.SearchCityHelptext";

        /// <summary>
        /// Key for the address input prompt. The value must stay in step with the resource file.
        /// </summary>
        public const string TypeAnAddress = "Screens.TypeAnAddress";
        
        /// <summary>
        /// Screens.CurrentLocation is a resource key. It is separate from the LocationType member
        /// of the same name, which goes on the wire as "CURRENT".
        /// </summary>
        public const string CurrentLocation = "Screens.CurrentLocation";
        
        /// <summary>
        /// This is a general search label. The contact search uses Screens.SearchContacts, which is
        /// a different key.
        /// </summary>
        public const string Search = "Screens.Search";

        // Contacts screens
        public const string ContactsToolbarFavorits = "Screens.ContactsToolbarFavorits";

        /// <summary>
        /// The key text must match the translation entry. The neighbouring key
        /// ContactsToolbarFavorits keeps its spelling as it stands.
        /// </summary>
        public const string ContactsToolbarRecent = "Screens.ContactsToolbarRecent";

        /// <summary>
        /// Constant contacts_toolbar__Contacts resource.
        /// </summary>
        public const string ContactsToolbarContacts = "Screens.ContactsToolbarContacts";

        /// <summary>
        /// The key uses the name "Djubbers", which differs from the other Ixdetec names. The
        /// resource entry must use this exact text.
        /// </summary>
        public const string ContactsToolbarDjubbers = "Screens.ContactsToolbarDjubbers";

        /// <summary>
        /// Constant contacts_toolbar__AddContact resource.
        /// </summary>
        public const string ContactsToolbarAddContact = "Screens.ContactsToolbarAddContact";
                
        // VerzendList tab items
        public const string ContactsFacebookFriend = "Screens.ContactsFacebookFriend";

        /// <summary>
        /// This is the companion of ContactsFacebookFriend. Both keys must exist in every
        /// translation.
        /// </summary>
        public const string ContactsIxdetecFriend = "Screens.ContactsIxdetecFriend";

        // Invite list
        /// <summary>
        /// Constant invitelist_status__Accepted resource.
        /// </summary>
        public const string InviteeListStatusAccepted = "Screens.InviteeListStatusAccepted";

        /// <summary>
        /// Constant invitelist_status__Declined resource.
        /// </summary>
        public const string InviteeListStatusDeclined = "Screens.InviteeListStatusDeclined";

        /// <summary>
        /// Constant invitelist_status__UnAnswered resource.
        /// </summary>
        public const string InviteeListStatusUnAnswered = "Screens.InviteeListStatusUnAnswered";

        /// <summary>
        /// Constant FREE_SEATS resource.
        /// </summary>
        public const string FreeSeats = "Screens.FreeSeats";

        /// <summary>
        /// Constant INVITE_MORE_IXDETEC resource.
        /// </summary>
        public const string InviteMoreIxdetecButton = "Screens.InviteMoreIxdetecButton";

        /// <summary>
        /// Constant SEARCH_CONTACTS resource.
        /// </summary>
        public const string SearchContacts = "Screens.SearchContacts";
        
        /// <summary>
        /// Constant SEARCH_IXDETECRS resource.
        /// </summary>
        public const string SearchIxdetecrs = "Screens.SearchIxdetecrs";

        /// <summary>
        /// Constant WELCOME_POP_UP_TITLE resource.
        /// </summary>
        public const string WelcomePopUpTitle = "Screens.WelcomePopUpTitle";

        /// <summary>
        /// Constant WELCOME_POP_UP_FIRST resource.
        /// </summary>
        public const string WelcomePopUpFirst = "Screens.WelcomePopUpFirst";

        /// <summary>
        /// Constant WELCOME_POP_UP_SECOND resource.
        /// </summary>
        public const string WelcomePopUpSecond = "Screens.WelcomePopUpSecond";

        /// <summary>
        /// Constant ADD_MORE_CONTACTS_POP_UP_SECOND resource.
        /// </summary>
        public const string AddMoreContactsPopUpSecond = "Screens.AddMoreContactsPopUpSecond";

        /// <summary>
        /// Constant ADD_MORE_CONTACTS resource.
        /// </summary>
        public const string AddMoreContacts = "Screens.AddMoreContacts";

        /// <summary>
        /// The key must match the resource entry exactly. It shares its prefix with the other
        /// screen texts, so the name must stay unique within Screens.
        /// </summary>
        public const string PickFromYourHistory = "Screens.PickFromYourHistory";
    
        /// <summary>
        /// Constant B_INDICATOR resource.
        /// </summary>
        public const string BIndicator = "Screens.BIndicator";

        /// <summary>
        /// Constant USER_KEY_EMAIL_INFO_TEXT resource.
        /// </summary>
        public const string UserKeyEmailInfoText = "Screens.UserKeyEmailInfoText";

        /// <summary>
        /// Constant USER_KEY_MOBILE_INFO_TEXT resource.
        /// </summary>
        public const string UserKeyMobileInfoText = "Screens.UserKeyMobileInfoText";
                        
        /// <summary>
        /// Constant USER_KEY_FACEBOOK_INFO_TEXT resource.
        /// </summary>
        public const string UserKeyFacebookInfoText = "Screens.UserKeyFacebookInfoText";

        /// <summary>
        /// Constant USER_KEY_FACEBOOK_BUTTON resource.
        /// </summary>
        public const string UserKeyFacebookButton = "Screens.UserKeyFacebookButton";

        /// <summary>
        /// Constant RESEND_USER_KEY_MAIL_TITLE resource.
        /// </summary>
        public const string ResendUserKeyMailTitle = "Screens.ResendUserKeyMailTitle";

        /// <summary>
        /// Constant RESEND_USER_KEY_MAIL_MESSAGE resource.
        /// </summary>
        public const string ResendUserKeyMailMessage = "Screens.ResendUserKeyMailMessage";

        /// <summary>
        /// Constant RESEND_USER_KEY_MOBILE_TITLE resource.
        /// </summary>
        public const string ResendUserKeyMobileTitle = "Screens.ResendUserKeyMobileTitle";

        /// <summary>
        /// Constant RESEND_USER_KEY_MOBILE_MESSAGE resource.
        /// </summary>
        public const string ResendUserKeyMobileMessage = "Screens.ResendUserKeyMobileMessage";
                                                        
        /// <summary>
        /// Constant MULTIPLE_INVITEES resource.
        /// </summary>
        public const string MultipleInvitees = "Screens.MultipleInvitees";
        
        /// <summary>
        /// Constant SINGLE_INVITEE resource.
        /// </summary>
        public const string SingleInvitee = "Screens.SingleInvitee";

        /// <summary>
        /// Constant CONFIRM_EMAIL resource.
        /// </summary>
        public const string ConfirmEmail = "Screens.ConfirmEmail";
        
        /// <summary>
        /// Constant CONFIRM_MOBILE resource.
        /// </summary>
        public const string ConfirmMobile = "Screens.ConfirmMobile";

        /// <summary>
        /// Constant MOBILENUMBER_FORMAT_DESCRIPTION resource.
        /// </summary>
        public const string MobileNumberFormatDescription = "Screens.MobileNumberFormatDescription";   
        
        /// <summary>
        /// Constant SET_MAIL_ACTIVE_FOR_USER_TITLE resource.
        /// </summary>
        public const string SetMailActiveForUserTitle = "Screens.SetMailActiveForUserTitle";
        
        /// <summary>
        /// Constant SET_MOBILE_ACTIVE_FOR_USER_TITLE resource.
        /// </summary>
        public const string SetMobileActiveForUserTitle = "Screens.SetMobileActiveForUserTitle";

        /// <summary>
        /// Constant SET_MAIL_ACTIVE_FOR_USER_MESSAGE resource.
        /// </summary>
        public const string SetMailActiveForUserMessage = "Screens.SetMailActiveForUserMessage";
        
        /// <summary>
        /// Constant SET_MOBILE_ACTIVE_FOR_USER_MESSAGE resource.
        /// </summary>
        public const string SetMobileActiveForUserMessage = "Screens.SetMobileActiveForUserMessage";
        
        /// <summary>
        /// Constant ADD_TO_CALENDAR_TITLE resource.
        /// </summary>
        public const string AddToCalendarTitle = "Screens.AddToCalendarTitle";
        
        /// <summary>
        /// Constant ADD_TO_CALENDAR_MESSAGE resource.
        /// </summary>
        public const string AddToCalendarMessage = "Screens.AddToCalendarMessage";
                
        /// <summary>
        /// Constant Empty Box Accepted.
        /// </summary>
        public const string EmptyBoxNoAccepted = "Screens.EmptyBoxNoAccepted";
        
        /// <summary>
        /// Constant Empty Box Incoming.
        /// </summary>
        public const string EmptyBoxNoIncoming = "Screens.EmptyBoxNoIncoming";

        /// <summary>
        /// Constant Empty Box Declined.
        /// </summary>
        public const string EmptyBoxNoDeclined = "Screens.EmptyBoxNoDeclined";
                
        /// <summary>
        /// Constant Invitee type resource.
        /// </summary>
        public const string SelectInviteeTypeTitle = "Screens.SelectInviteeTypeTitle";

        /// <summary>
        /// Constant Accepted list resource.
        /// </summary>
        public const string SelectInviteeTypeAccepted = "Screens.SelectInviteeTypeAccepted";
        
        /// <summary>
        /// Constant Undecided list resource.
        /// </summary>
        public const string SelectInviteeTypeUnanswered = "Screens.SelectInviteeTypeUnanswered";

        /// <summary>
        /// Constant Declined list resource.
        /// </summary>
        public const string SelectInviteeTypeDeclined = "Screens.SelectInviteeTypeDeclined";

        /// <summary>
        /// Constant Parameter Perimeter resource.
        /// </summary>
        public const string Perimeter = "Screens.Perimeter";
        
        /// <summary>
        /// Constant Parameter PerimeterInMeter resource.
        /// </summary>
        public const string PerimeterInMeterPlaceholder = "Screens.PerimeterInMeterPlaceholder";
        
        /// <summary>
        /// Constant Parameter ForPerimeterCoordinateAreMandatory resource.
        /// </summary>
        public const string ForPerimeterCoordinateAreMandatory = "Screens.ForPerimeterCoordinateAreMandatory";

     
        /// <summary>
        /// Constant ENABLE_PUSH_NOTIFICATION resource.
        /// </summary>
        public const string EnablePushNotification = "Screens.EnablePushNotification";

        /// <summary>
        /// Constant ENABLE_CONTACTS resource.
        /// </summary>
        public const string EnableContacts = "Screens.EnableContacts";

        /// <summary>
        /// Constant ENABLE_LOCATIONS resource.
        /// </summary>
        public const string EnableLocations = "Screens.EnableLocations";
    
        
        /// <summary>
        /// Constant SHARE_IXDETEC resource.
        /// </summary>
        public const string ShareIxdetec = "Screens.ShareIxdetec";
                        
        /// <summary>
        /// Constant MORE_INFO resource.
        /// </summary>
        public const string MoreInfo = "Screens.MoreInfo";
    }
}
