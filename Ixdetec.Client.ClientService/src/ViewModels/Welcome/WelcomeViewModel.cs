/*
 * Holds the intro carousel's page view models and whether to jump straight to the login page. The
 * constructor builds five pages once, and the fifth is the login page. With skipToLogin set, only
 * that page goes into Items; otherwise all five do. Raising HelpRequested on the login page sets
 * SkipToLogin to false, which WelcomePage watches so it can call AddAllPages and rebuild.
 * OnLanguageChanged refreshes the texts of all five pages.
 */
using System.Collections.ObjectModel;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.Welcome
{
    public class WelcomeViewModel : CxViewModel
    {
        private bool _skipToLogin;
        private readonly IntroItemViewModel _page1;
        private readonly IntroItemViewModel _page2;
        private readonly IntroItemViewModel _page3;
        private readonly IntroItemViewModel _page4;
        private readonly IntroItemViewModel _page5;
        /// <summary>
        /// Property name given to SetProperty and compared against by PropertyChanged listeners
        /// such as WelcomePage.
        /// </summary>
        public const string SkipToLoginPropertyName = "SkipToLogin";

        public WelcomeViewModel(INavigation navigation, bool skipToLogin) : base(navigation)
        {
            SkipToLogin = skipToLogin;

            _page1 = new IntroItemViewModel(navigation, Images.Intro1Background, Resources.Screens.Splash1Header(null), Resources.Screens.Splash1Detail(null));
            _page2 = new IntroItemViewModel(navigation, Images.Intro2Background, Resources.Screens.Splash2Header(null), Resources.Screens.Splash2Detail(null));
            _page3 = new IntroItemViewModel(navigation, Images.Intro3Background, Resources.Screens.Splash3Header(null), Resources.Screens.Splash3Detail(null));
            _page4 = new IntroItemViewModel(navigation, Images.Intro4Background, Resources.Screens.Splash4Header(null), Resources.Screens.Splash4Detail(null));
            // The login page has no detail text; its help button shows only when the carousel
            // starts in skip mode.
            _page5 = new IntroItemViewModel(navigation, Images.Intro5Background, Resources.Screens.Splash5Header(null), null)
            {
                IsLoginPage = true,
                ShowHelp = SkipToLogin
            };

            // Clearing SkipToLogin is the signal WelcomePage uses to switch to the full five-page
            // carousel.
            _page5.HelpRequested += (sender, args) =>
            {
                SkipToLogin = false;
            };
           
            if (skipToLogin)
            {
                Items = new ObservableCollection<IntroItemViewModel>
                {
                    _page5
                };
            }
            else
            {
                AddAllPages();
            }

            OnLanguageChanged();
        }

        public ObservableCollection<IntroItemViewModel> Items { get; private set; }

        /// <summary>
        /// Replaces Items with a new collection of the same five instances. No change notification
        /// is raised for Items, so views must read it again themselves.
        /// </summary>
        public void AddAllPages()
        {
            Items = new ObservableCollection<IntroItemViewModel>
            {
                _page1,
                _page2,
                _page3,
                _page4,
                _page5
            };

        }

        public override void OnLanguageChanged()
        {
            // The pages are assigned in the constructor, so any call before that finishes returns
            // without touching them.
            if (_page1 == null)
            {
                return;
            }

            _page1.SetText(Resources.Screens.Splash1Header(null), Resources.Screens.Splash1Detail(null));
            _page2.SetText(Resources.Screens.Splash2Header(null), Resources.Screens.Splash2Detail(null));
            _page3.SetText(Resources.Screens.Splash3Header(null), Resources.Screens.Splash3Detail(null));
            _page4.SetText(Resources.Screens.Splash4Header(null), Resources.Screens.Splash4Detail(null));
            // Null detail, matching how the login page was constructed.
            _page5.SetText(Resources.Screens.Splash5Header(null), null);
        }

        public bool SkipToLogin
        {
            get { return _skipToLogin; }

            set
            {
                SetProperty(ref _skipToLogin, value, SkipToLoginPropertyName);
            }
        }
    }
}
