/*
 * Tests two BaseViewModel rules on the Android host with Forms initialised. SetLoading goes
 * through the static App.IsLoading flag, so a load started by one view model blocks every other
 * until the flag is cleared. CleanAllButWelcomePage strips a navigation stack down to its
 * WelcomePage.
 */
using System.Linq;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.ViewModels;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.Views.Welcome;
using Android.Host;
using Ixdetec.Tests.Droid;
using Xamarin.Forms;
using Xunit;

namespace Ixdetec.Tests.ViewModels
{
    /// <summary>The loading guard and the stack-cleaning rule the screens rest on.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class BaseViewModelTests
    {
        public BaseViewModelTests()
        {
            AndroidHost.Start();
            Xamarin.Forms.Forms.Init(AndroidHost.Application, null);
        }

        [Fact]
        public void SetLoadingRefusesASecondLoadWhileOneRuns()
        {
            // The flag is process-wide, so it is reset before the test and again at the end.
            App.IsLoading = false;
            var first = new DetailLocationViewModel(new Location(), null);
            var second = new DetailLocationViewModel(new Location(), null);

            Assert.True(first.SetLoading());
            Assert.False(second.SetLoading());
            Assert.True(App.IsLoading);

            // Only clearing the flag frees it; the view model that loaded does not release it
            // here.
            App.IsLoading = false;
            Assert.True(second.SetLoading());
            App.IsLoading = false;
        }

        [Fact]
        public void CleanAllButWelcomePageLeavesOnlyTheWelcomePage()
        {
            var root = new NavigationPage(new ContentPage());
            // Wait is used because PushAsync returns a task and the stack has to be built before
            // cleaning.
            root.PushAsync(new WelcomePage()).Wait();
            root.PushAsync(new ContentPage()).Wait();

            // Both the root ContentPage below the WelcomePage and the page above it are removed.
            BaseViewModel.CleanAllButWelcomePage(root.Navigation);

            Assert.IsType<WelcomePage>(root.Navigation.NavigationStack.Single());
        }
    }
}
