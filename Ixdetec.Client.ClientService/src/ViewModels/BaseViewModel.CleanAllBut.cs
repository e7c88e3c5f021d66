using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.ClientService.Views.Menu;
using Ixdetec.Client.ClientService.Views.Setup;
using Ixdetec.Client.ClientService.Views.Welcome;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels
{
    /// <summary>
    /// The one copy of the stack-cleaning rules, used by the view models and, through the static
    /// forms, by SplashPage and MainPage. Apart from BaseViewModel.cs because it names the root
    /// pages.
    /// </summary>
    public abstract partial class BaseViewModel
    {
        protected void CleanAllButMainPage()
        {
            CleanAllButMainPage(Navigation);
        }

        protected void CleanAllButSetupPage()
        {
            CleanAllButSetupPage(Navigation);
        }

        protected void CleanAllButWelcomePage()
        {
            CleanAllButWelcomePage(Navigation);
        }

        /// <summary>
        /// Inbox and menu pages are kept as well as the main page, since they may sit on the stack
        /// beside it.
        /// </summary>
        public static void CleanAllButMainPage(INavigation navigation)
        {
            CleanAllBut(navigation, typeof(InboxPage), typeof(MenuPage), typeof(MainPage));
        }

        public static void CleanAllButSetupPage(INavigation navigation)
        {
            CleanAllBut(navigation, typeof(SetupPage));
        }

        /// <summary>
        /// Any page other than the welcome page goes, the splash page included.
        /// </summary>
        public static void CleanAllButWelcomePage(INavigation navigation)
        {
            CleanAllBut(navigation, typeof(WelcomePage));
        }
    }
}
