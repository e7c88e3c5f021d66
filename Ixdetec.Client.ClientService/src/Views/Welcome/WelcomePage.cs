/*
 * Carousel page showing WelcomeViewModel's intro pages. Each item becomes an IntroWithLoginPage if
 * it is the login page, else an IntroPage. The pager dots are hidden while SkipToLogin is true.
 * When SkipToLogin changes, the view model's Items are reset to all five pages and the carousel is
 * rebuilt from them.
 */
using System.ComponentModel;
using TelraTec.Forms;
using Ixdetec.Client.ClientService.Style;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Welcome
{
    public class WelcomePage : CxPagedCarouselPage
    {
        public WelcomePage()
        {
        }
        public WelcomePage(WelcomeViewModel viewModel)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = viewModel;

            viewModel.Navigation = Navigation;

            viewModel.PropertyChanged += ViewModelOnPropertyChanged;

            IsPagerVisible = !viewModel.SkipToLogin;

            foreach (var item in viewModel.Items)
            {
                if (item.IsLoginPage)
                {
                    Children.Add(new IntroWithLoginPage(item));
                }
                else
                {
                    Children.Add(new IntroPage(item));
                }
            }

            PagerPadding = new Thickness(0, 0, 0, 0);
            SelectedPagerItemColor = Colors.IxdetecBlue;
            PagerItemColor = Colors.LightGray;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SkipToLogin changes trigger the rebuild; other properties are ignored.
            if (e.PropertyName == WelcomeViewModel.SkipToLoginPropertyName)
            {
                var viewModel = (WelcomeViewModel) BindingContext;
                viewModel.AddAllPages();

                IsPagerVisible = !viewModel.SkipToLogin;
                // Drops the first child, which in skip mode is the lone login page, before the
                // full set, including a new login page, is added.
                Children.RemoveAt(0);

                foreach (var item in viewModel.Items)
                {
                    if (item.IsLoginPage)
                    {
                        // Help is hidden once the full carousel is shown.
                        item.ShowHelp = false;
                        Children.Add(new IntroWithLoginPage(item));
                    }
                    else
                    {
                        Children.Add(new IntroPage(item));
                    }
                }

                ForceLayout();
            }
        }
    }
}
