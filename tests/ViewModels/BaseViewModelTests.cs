using System.Linq;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.ViewModels;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Tests.Droid;
using Xamarin.Forms;
using Xunit;

namespace Ixdetec.Tests.ViewModels
{
    /// <summary>The loading guard and the stack-cleaning rule the screens rest on.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class BaseViewModelTests
    {
        class KeptPage : ContentPage { }

        [Fact]
        public void SetLoadingRefusesASecondLoadWhileOneRuns()
        {
            App.IsLoading = false;
            var first = new DetailLocationViewModel(new Location(), null);
            var second = new DetailLocationViewModel(new Location(), null);

            Assert.True(first.SetLoading());
            Assert.False(second.SetLoading());
            Assert.True(App.IsLoading);

            App.IsLoading = false;
            Assert.True(second.SetLoading());
            App.IsLoading = false;
        }

        [Fact]
        public void CleanAllButLeavesOnlyTheNamedPage()
        {
            var root = new NavigationPage(new ContentPage());
            root.PushAsync(new KeptPage()).Wait();
            root.PushAsync(new ContentPage()).Wait();

            BaseViewModel.CleanAllBut(root.Navigation, typeof(KeptPage));

            Assert.IsType<KeptPage>(root.Navigation.NavigationStack.Single());
        }
    }
}
