namespace Ixdetec.Shared.Resources
{
    /// <summary>
    /// Class Messages.
    /// </summary>
    public struct MessagesKeys
    {
        /// <summary>
        /// Constant CLIENTUPDATEAVAILABLE.
        /// </summary>
        public const string ClientUpdateAvailable = "Messages.ClientUpdateAvailable";
        
        /// <summary>
        /// Constant CLIENTUPDATEAVAILABLE_FORCE.
        /// </summary>
        public const string ClientUpdateAvailableForce = "Messages.ClientUpdateAvailableForce";
        
        /// <summary>
        /// Constant NONETWORK.
        /// </summary>
        public const string NoNetwork = "Messages.NoNetwork";
        
        /// <summary>
        /// Constant STARTING.
        /// </summary>
        public const string Starting = "Messages.Starting";
        
        /// <summary>
        /// Constant NOCONTACTSELECTED.
        /// </summary>
        public const string NoContactsSelected = "Messages.NoContactsSelected";
        
        /// <summary>
        /// Constant VALIDATIONMANDATORY.
        /// </summary>
        public const string ValidationMandatory = "Messages.ValidationMandatory";
        
        /// <summary>
        /// Constant VALIDATIONLENGTH.
        /// </summary>
        public const string ValidationLength = "Messages.ValidationLength";
        
        /// <summary>
        /// Constant VALIDATIONEMAIL.
        /// </summary>
        public const string ValidationEmail = "Messages.ValidationEmail";
        
        /// <summary>
        /// Constant CONFIRMATION_TITLE.
        /// </summary>
        public const string ConfirmationTitle = "Messages.ConfirmationTitle";
        
        /// <summary>
        /// Constant CONFIRMATION_MESSAGE.
        /// </summary>
        public const string ConfirmationMessage = "Messages.ConfirmationMessage";

        /// <summary>
        /// Constant CANCEL_IXDETEC_CONFIRMATION_TITLE.
        /// </summary>
        public const string CancelIxdetecConfirmationTitle = "Messages.CancelIxdetecConfirmationTitle";
        
        /// <summary>
        /// Constant CANCEL_IXDETEC_CONFIRMATION_MESSAGE.
        /// </summary>
        public const string CancelIxdetecConfirmationMessage = "Messages.CancelIxdetecConfirmationMessage";
                
        /// <summary>
        /// Constant FACEBOOKDISCLAIMER.
        /// </summary>
        public const string FacebookDisclaimer = "Messages.FacebookDisclaimer";
        
        /// <summary>
        /// Constant FEEDBACKMAILADRESS.
        /// </summary>
        public const string FeedbackMailAddress = "Messages.FeedbackMailAddress";
        
        /// <summary>
        /// Constant FEEDBACKMAILSUBJECT.
        /// </summary>
        public const string FeedbackMailSubject = "Messages.FeedbackMailSubject";
        
        /// <summary>
        /// Constant CONTACTMAILADRESS.
        /// </summary>
        public const string ContactMailAddress = "Messages.ContactMailAddress";
        
        /// <summary>
        /// Constant Shake2ReportEmail.
        /// </summary>
        public const string Shake2ReportEmail = "Messages.Shake2ReportEmail";
        
        /// <summary>
        /// Constant Shake2ReportTitle.
        /// </summary>
        public const string Shake2ReportTitle = "Messages.Shake2ReportTitle";
        
        /// <summary>
        /// Constant CONTACTMAILSUBJECT.
        /// </summary>
        public const string ContactMailSubject = "Messages.ContactMailSubject";

        /// <summary>
        /// Constant IXDETECPROFILEIDFACEBOOK.
        /// </summary>
        public const string IxdetecFacebookProfileId = "Messages.IxdetecFacebookProfileId";

        /// <summary>
        /// Constant IXDETECPROFILEIDTWITTER.
        /// </summary>
        public const string IxdetecTwitterProfileId = "Messages.IxdetecTwitterProfileId";

        /// <summary>
        /// Constant TELLAFRIENDMAILSUBJECT.
        /// </summary>
        public const string TellAFriendMailSubject = "Messages.TellAFriendMailSubject";
        
        /// <summary>
        /// Constant TELLAFRIENDMAILBODY.
        /// </summary>
        public const string TellAFriendMailBody = "Messages.TellAFriendMailBody";
        
        /// <summary>
        /// Constant SHAREDTWITTERMESSAGE.
        /// </summary>
        public const string ShareTwitterMessage = "Messages.ShareTwitterMessage";
        
        /// <summary>
        /// Constant SHAREDFACEBOOKMESSAGE.
        /// </summary>
        public const string ShareFacebookMessage = "Messages.ShareFacebookMessage";
        
        /// <summary>
        /// Constant NoFBConfigured_Title.
        /// </summary>
        public const string NoFacebookConfiguredTitle = "Messages.NoFacebookConfiguredTitle";
        
        /// <summary>
        /// Constant NoTWConfigured_Title.
        /// </summary>
        public const string NoTwitterConfiguredTitle = "Messages.NoTwitterConfiguredTitle";
        
        /// <summary>
        /// Constant NoMailConfigured_Title.
        /// </summary>
        public const string NoEmailConfiguredTitle = "Messages.NoEmailConfiguredTitle";
        
        /// <summary>
        /// Constant NoFBConfigured.
        /// </summary>
        public const string NoFacebookConfigured = "Messages.NoFacebookConfigured";
        
        /// <summary>
        /// Constant NoTWConfigured.
        /// </summary>
        public const string NoTwitterConfigured = "Messages.NoTwitterConfigured";
        
        /// <summary>
        /// Constant NoMailConfigured.
        /// </summary>
        public const string NoEmailConfigured = "Messages.NoEmailConfigured";
        
        /// <summary>
        /// Constant FacebookNoAccess.
        /// </summary>
        public const string FacebookNoAccess = "Messages.FacebookNoAccess";
        
        /// <summary>
        /// Constant StartDateNotFutureEnough.
        /// </summary>
        public const string StartDateNotFutureEnough = "Messages.StartDateNotFutureEnough";
        
        /// <summary>
        /// Constant TooMuchSeats.
        /// </summary>
        public const string TooMuchSeats = "Messages.TooMuchSeats";
        
        /// <summary>
        /// Constant EnableContactPrivacySettingsDescription.
        /// </summary>
        public const string EnableContactPrivacySettingsDescription = "Messages.EnableContactPrivacySettingsDescription";
        
        /// <summary>
        /// Constant EnableContactPrivacySettingsTitle.
        /// </summary>
        public const string EnableContactPrivacySettingsTitle = "Messages.EnableContactPrivacySettingsTitle";
        
        /// <summary>
        /// Constant NoLocationSelected.
        /// </summary>
        public const string NoLocationSelected = "Messages.NoLocationSelected";
        
        /// <summary>
        /// Constant NoDescriptionProvided.
        /// </summary>
        public const string NoDescriptionProvided = "Messages.NoDescriptionProvided";
        
        /// <summary>
        /// Constant EnableCalendarPrivacySettingsTitle.
        /// </summary>
        public const string EnableCalendarPrivacySettingsTitle = "Messages.EnableCalendarPrivacySettingsTitle";
        
        /// <summary>
        /// Constant EnableCalendarPrivacySettingsDescription.
        /// </summary>
        public const string EnableCalendarPrivacySettingsDescription = "Messages.EnableCalendarPrivacySettingsDescription";
        
        /// <summary>
        /// Constant SystemErrorInDebug.
        /// </summary>
        public const string SystemErrorInDebug = "Messages.SystemErrorInDebug";
        
        /// <summary>
        /// Constant UserKeyMailSent.
        /// </summary>
        public const string UserKeyMailSent = "Messages.UserKeyMailSent";
        
        /// <summary>
        /// Constant MobileMessageSent.
        /// </summary>
        public const string MobileMessageSent = "Messages.MobileMessageSent";
        
        /// <summary>
        /// Constant InvalidPhoneNumber.
        /// </summary>
        public const string InvalidPhoneNumber = "Messages.InvalidPhoneNumber";
        
        /// <summary>
        /// Constant InvalidMobileNumber.
        /// </summary>
        public const string InvalidMobileNumber = "Messages.InvalidMobileNumber";
        
        /// <summary>
        /// Constant EmailOrMobileShouldBeEntered.
        /// </summary>
        public const string EmailOrMobileShouldBeEntered = "Messages.EmailOrMobileShouldBeEntered";
        
        /// <summary>
        /// Constant InvalidUrl.
        /// </summary>
        public const string InvalidUrl = "Messages.InvalidUrl";
    }
}
