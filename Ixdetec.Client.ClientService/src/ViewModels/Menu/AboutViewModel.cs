/*
 * Builds its four commands once in the constructor, and each forwards a tap to either a TelraTec
 * CxApp service (Facebook, Twitter, browser) or the platform share service. The profile ids and
 * the website URL are read from Resources when a button is tapped, not when it is built. The page
 * texts are plain bound properties that only OnLanguageChanged fills, so a language switch updates
 * every caption without recreating the commands.
 */
using TelraTec.Client;
using Ixdetec.Client.ClientService.Platform;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Menu
{
    /// <summary>
    /// The about screen: where to find ixdetec (its Facebook and Twitter profiles and its website, opened in the
    /// browser) and, under the version line, the helpdesk mail.
    /// </summary>
    public class AboutViewModel : BaseViewModel
    {
        string _textIntroduction;
        string _textFaceBookButton;
        string _textTwitterButton;
        string _textWebsiteButton;

        /// <summary>
        /// Passes no navigation to the base, since none of these commands pushes a page.
        /// </summary>
        public AboutViewModel() : base(null)
        {
            // The profile id is looked up inside the lambda, so each tap uses the current resource
            // value.
            FacebookCommand = new Command(() => CxApp.Facebook.ShowProfile(Resources.Messages.IxdetecFacebookProfileId()));
            TwitterCommand = new Command(() => CxApp.Twitter.ShowProfile(Resources.Messages.IxdetecTwitterProfileId()));
            WebsiteCommand = new Command(() => CxApp.Browser.OpenUrl(Resources.Urls.Website()));
            // Unlike the other three commands, the mail goes through the platform share service
            // rather than a CxApp service.
            HelpdeskMailCommand = new Command(() => PlatformImplementation.ShareService.ShareHelpdeskMail());
        }

        public Command FacebookCommand { get; }

        public Command TwitterCommand { get; }

        public Command WebsiteCommand { get; }

        public Command HelpdeskMailCommand { get; }

        /// <summary>
        /// Written only by OnLanguageChanged in this class, through SetProperty with its own name.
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

        public string TextWebsiteButton
        {
            get { return _textWebsiteButton; }
            set { SetProperty(ref _textWebsiteButton, value, nameof(TextWebsiteButton)); }
        }

        public override void OnLanguageChanged()
        {
            TextTitle = Resources.Screens.About();
            TextIntroduction = Resources.Screens.FindUsOn();
            TextFaceBookButton = Resources.Screens.Facebook();
            TextTwitterButton = Resources.Screens.Twitter();
            TextWebsiteButton = Resources.Screens.Website();
        }
    }
}
