using System.Linq;
using Android.Host;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.Setup;
using Ixdetec.Client.ClientService.Views.User;
using Ixdetec.Tests.Droid;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>The first-run setup wizard (issue 11), reached by registering from the app's start.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class SetupTests
    {
        /// <summary>A new account registered through RegisterPage: the wizard shows.</summary>
        static SetupPage RegisterNewAccount(WelcomeStart app)
        {
            WelcomeStart.Do(() => app.LoginPage.SignUpCommand.Execute(null));
            var register = (RegisterViewModel)WelcomeStart.WaitFor<RegisterPage>().BindingContext;
            register.Email = "ann@example.org";
            register.FirstName = "Ann";
            register.LastName = "Smith";
            register.Password = "secret";
            WelcomeStart.Do(() => register.OkCommand.Execute(null));
            return WelcomeStart.WaitFor<SetupPage>();
        }

        [Fact]
        public void StepsWhoseAccessWasAskedAreLeftOutAndSkipped()
        {
            using var app = new WelcomeStart();
            RegisterNewAccount(app);
            App.IxdetecService.ActiveAccount.LocationAccessRequested = true;
            var viewModel = new SetupViewModel(null);
            Assert.Equal(new[] { PageType.Welcome, PageType.Contact, PageType.Profile, PageType.MobileNumber, PageType.UserKeys, PageType.Processing }, viewModel.Items.Select(i => i.PageType));
            viewModel.PageChangedCommand.Execute(PageType.Contact);
            viewModel.Items[1].NextCommand.Execute(null);
            Assert.Equal(PageType.Profile, viewModel.SelectedPageType);

            App.IxdetecService.ActiveAccount.ContactAccessRequested = true;
            viewModel = new SetupViewModel(null);
            Assert.Equal(new[] { PageType.Welcome, PageType.Profile, PageType.MobileNumber, PageType.UserKeys, PageType.Processing }, viewModel.Items.Select(i => i.PageType));
            viewModel.Items[0].NextCommand.Execute(null);
            Assert.Equal(PageType.Profile, viewModel.SelectedPageType);
            viewModel.PageChangedCommand.Execute(PageType.Profile);
            viewModel.Items[1].BackCommand.Execute(null);
            Assert.Equal(PageType.Welcome, viewModel.SelectedPageType);
        }

        [Fact]
        public void AMobileNumberThatIsNotValidIsNotSent()
        {
            using var app = new WelcomeStart();
            RegisterNewAccount(app);
            var moved = false;
            var viewModel = new SetupMobileNumberViewModel(null, () => { }, () => moved = true) { MobileNumber = "20 12 34" };

            WelcomeStart.Do(() => viewModel.AddMobileNumberCommand.Execute(null), 500);

            Assert.False(moved);
            Assert.Contains(AndroidHost.Toasts, t => t.Contains(Resources.Messages.InvalidPhoneNumber()));
            Assert.DoesNotContain(App.IxdetecService.ActiveAccount.UserKeySet, k => k.KeyType == "MOBILE");
        }
    }
}
