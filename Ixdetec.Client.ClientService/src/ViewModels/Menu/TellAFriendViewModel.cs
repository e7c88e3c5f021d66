/*
 * Offers four ways to spread the word, each a command built once in the constructor. The Facebook
 * and Twitter commands hand the website URL and a per-network message to the platform share
 * service, the email command hands it a subject and body, and the like command opens the Facebook
 * profile through CxApp. Every resource string is read inside its lambda, so a tap after a
 * language change uses the new text. The button captions are separate bound properties that
 * OnLanguageChanged fills.
 */
using TelraTec.Client;
using Ixdetec.Client.ClientService.Platform;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Menu
{
    /// <summary>
    /// Tell a friend: share ixdetec on Facebook or Twitter or by mail through the share service, or like
    /// its Facebook page.
    /// </summary>
    public class TellAFriendViewModel : BaseViewModel
    {
        string _textIntroduction;
        string _textFaceBookButton;
        string _textTwitterButton;
        string _textEmailButton;
        string _textLikeButton;

        /// <summary>
        /// The navigation is passed on to the base; none of these commands uses it.
        /// </summary>
        public TellAFriendViewModel(INavigation navigation) : base(navigation)
        {
            // Both network shares send the same website URL, each with its own message from
            // Resources.
            FacebookCommand = new Command(() => PlatformImplementation.ShareService.ShareOnFacebook(Resources.Urls.Website(), Resources.Messages.ShareFacebookMessage()));
            TwitterCommand = new Command(() => PlatformImplementation.ShareService.ShareOnTwitter(Resources.Urls.Website(), Resources.Messages.ShareTwitterMessage()));
            // The mail's subject and body come from Resources at the time of the tap.
            EmailCommand = new Command(() => PlatformImplementation.ShareService.ShareWithMail(null, Resources.Messages.TellAFriendMailSubject(), Resources.Messages.TellAFriendMailBody()));
            // Opens the same profile id as the about screen's Facebook button, through CxApp
            // rather than the share service.
            LikeCommand = new Command(() => CxApp.Facebook.ShowProfile(Resources.Messages.IxdetecFacebookProfileId()));
        }

        public Command FacebookCommand { get; }

        public Command TwitterCommand { get; }

        public Command EmailCommand { get; }

        public Command LikeCommand { get; }

        /// <summary>
        /// Written only by OnLanguageChanged here, through SetProperty with its own name.
        /// </summary>
        public string TextIntroduction
        {
            get { return _textIntroduction; }
            set { SetProperty(ref _textIntroduction, value, nameof(TextIntroduction)); }
        }

        public string TextFaceBookButton
        {
            get { return _textFaceBookButton; }
            set { SetProperty(ref _textFaceBookButton, value, nameof(TextFaceBookButton)); }
        }

        public string TextTwitterButton
        {
            get { return _textTwitterButton; }
            set { SetProperty(ref _textTwitterButton, value, nameof(TextTwitterButton)); }
        }

        public string TextEmailButton
        {
            get { return _textEmailButton; }
            set { SetProperty(ref _textEmailButton, value, nameof(TextEmailButton)); }
        }

        public string TextLikeButton
        {
            get { return _textLikeButton; }
            set { SetProperty(ref _textLikeButton, value, nameof(TextLikeButton)); }
        }

        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.TellAFriend();
            TextIntroduction = Resources.Screens.InviteFriendsToUseIxdetec();
            TextFaceBookButton = Resources.Screens.Facebook();
            TextTwitterButton = Resources.Screens.Twitter();
            TextEmailButton = Resources.Screens.Email();
            TextLikeButton = Resources.Screens.LikeUsOnFacebook();
        }
    }
}
