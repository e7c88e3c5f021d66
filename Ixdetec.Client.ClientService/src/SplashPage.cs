/*
 * Splash screen that shows a platform-specific image over the whole page, with a spinning activity
 * indicator in an 80-unit strip at the bottom. When it appears while the app is awake, it awaits
 * the app's startup task. If that task reports a connection, the page routes to the main, setup or
 * welcome page depending on authentication and account setup, then has the navigation stack
 * trimmed. Without a connection it shows only a message box whose callback quits the application.
 */
using System;
using System.Linq;
using static Ixdetec.Client.ClientService.Platform.PlatformImplementation;
using Ixdetec.Client.ClientService.ViewModels;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Inbox;
using Ixdetec.Client.ClientService.Views.Menu;
using Ixdetec.Client.ClientService.Views.Setup;
using Ixdetec.Client.ClientService.Views.Welcome;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService
{
    public class SplashPage : ContentPage
    {
        #region Fields

        private Image _image;

        #endregion

        #region Constructors

        public SplashPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            // One full-width column. Row 0 takes the remaining height and row 1 is fixed at 80
            // units for the indicator.
            var parentGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) } },
                RowDefinitions =
                    new RowDefinitionCollection
                        {
                            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                            new RowDefinition { Height = new GridLength(80, GridUnitType.Absolute) }
                        },
                BackgroundColor = Color.White,
                Padding = new Thickness(0),
                RowSpacing = 0
            };

            // Device.OnPlatform chooses by platform in the order iOS, Android, Windows Phone.
            var image = Device.OnPlatform("Default-667h@2x.png", "splash.png", string.Empty);

            _image = new Image
                {
                    Source = (ImageSource) image,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
            parentGrid.Children.Add(_image);
            Grid.SetRow(_image, 0);
            // Spanning both rows centres the image on the whole page rather than only the upper
            // row, and the indicator is drawn in the bottom row over the same area.
            Grid.SetRowSpan(_image, 2);

            var loading = new ActivityIndicator { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, IsRunning = true, HeightRequest = 20 };
            // Column 0, row 1: the fixed bottom strip.
            parentGrid.Children.Add(loading, 0, 1);

            Content = parentGrid;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Declared async void because it overrides a void method. Exceptions from the awaited
        /// calls are not caught here.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // When IsAwake is false, as set by IxdetecApp.OnSleep, the page stays as it is and
            // nothing is routed.
            if (App.IsAwake)
            {
                // The task's boolean result is treated as whether a connection is available.
                var internet = await App.StartupTask();

                if (internet)
                {
                    // Routing rules: an unauthenticated user goes to Welcome, an authenticated
                    // user with HasBeenSetup goes to MainPage, and an authenticated user without
                    // it goes to Setup.
                    App.Activated();

                    if (App.IxdetecService.IsAuthenticated)
                    {
                        if (App.IxdetecService.ActiveAccount.HasBeenSetup)
                        {
                            // Pushes are unanimated. Each Clean helper runs only after its push
                            // has completed, so the new page is already on the stack when the
                            // stack is trimmed.
                            await Navigation.PushAsync(new MainPage(), false);
                            BaseViewModel.CleanAllButMainPage(Navigation);

                            // Pending app links are checked only on the main-page route, and only
                            // after the stack is trimmed.
                            App.CheckAppLink();
                        }
                        else
                        {
                            var model = new SetupViewModel(Navigation);
                            await Navigation.PushAsync(new SetupPage(model), false);
                            BaseViewModel.CleanAllButSetupPage(Navigation);
                        }
                    }
                    else
                    {
                        var model = new WelcomeViewModel(Navigation, false);
                        await Navigation.PushAsync(new WelcomePage(model), false);
                        BaseViewModel.CleanAllButWelcomePage(Navigation);
                    }
                }
                else
                {
                    TelraTec.Client.CxApp.Log.Trace("No internet showed. Quit?");
                    // The box has an empty title and takes ApplicationService.Quit as its
                    // callback, so this branch routes to no page.
                    App.ShowOKMessageBox(string.Empty, Ixdetec.Client.ClientService.Resources.Messages.NoNetwork(), ApplicationService.Quit);
                }
            }
        }

        #endregion
    }
}
