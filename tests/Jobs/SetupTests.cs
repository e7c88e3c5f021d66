/*
 * Drives the first-run setup wizard that follows registration, using the FromWelcome base to open
 * pages, run commands and reach the backend and stored data. RegisterNewAccount registers ann and
 * returns the SetupPage. The first test walks every step to MainPage, then restarts the app to
 * check that the location is sent. The second checks which steps the wizard drops once access was
 * asked, and the third checks that an invalid mobile number is refused.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using Android.Host;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.ViewModels.Setup;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Setup;
using Ixdetec.Client.ClientService.Views.User;
using Ixdetec.ServiceInterface;
using Ixdetec.Tests.Droid;
using Ixdetec.Tests.Start;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>The first-run setup wizard, reached by registering from the app's start.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class SetupTests : FromWelcome
    {
        /// <summary>A new account registered through RegisterPage: the wizard shows.</summary>
        SetupPage RegisterNewAccount()
        {
            // SignUpCommand on the login page opens RegisterPage; its view model holds the fields
            // that OkCommand registers with.
            var register = (RegisterViewModel)Open<RegisterPage>(LoginPage.SignUpCommand).BindingContext;
            register.Email = "ann@example.org";
            register.FirstName = "Ann";
            register.LastName = "Smith";
            register.Password = "secret";
            return Open<SetupPage>(register.OkCommand);
        }

        [Fact]
        public void TheWizardRunsEveryStepToMainPage()
        {
            var setup = RegisterNewAccount();
            // Reads the wizard's current page each time, since the step view model changes after
            // every Next.
            SetupBaseViewModel Step() => (SetupBaseViewModel)setup.CurrentPage.BindingContext;

            Do(() => Step().NextCommand.Execute(null));
            Do(() => ((SetupContactViewModel)Step()).RequestAccess = true);
            Do(() => Step().NextCommand.Execute(null));
            Do(() => ((SetupLocationViewModel)Step()).RequestAccess = true);
            Do(() => Step().NextCommand.Execute(null));
            var profile = (SetupProfileViewModel)Step();
            Do(() => profile.ChangeLanguageCommand.Execute(null));
            var languages = (LanguagesViewModel)Navigation.ModalStack.Last().BindingContext;
            Do(() => languages.SelectCommand.Execute(languages.Languages.Single(l => l.Language.Id == "nl")));
            // Picking "nl" in the modal list shows on the profile step as that culture's native
            // name.
            Assert.Equal(new CultureInfo("nl").NativeName, profile.Language);
            Do(() => Step().NextCommand.Execute(null));
            var mobile = (SetupMobileNumberViewModel)Step();
            mobile.MobileNumber = "+45 20 12 34 56";
            Do(() => mobile.AddMobileNumberCommand.Execute(null), 0);
            // The number is stored with its spaces removed, "+4520123456". RunUntil keeps the app
            // running until the user keys step is shown with that key listed.
            StartedApp.RunUntil(() => Step() is SetupUserKeysViewModel keys && keys.UserKeySet.Any(k => k.Key == "+4520123456"));
            Do(() => ((SetupUserKeysViewModel)Step()).AddCommand.Execute(null));
            var add = (AddUserKeysViewModel)Navigation.ModalStack.Last().BindingContext;
            Do(() => add.AddFacebookCommand.Execute(null));
            // The host answers the pending Facebook login with "fb-ann", the id later found on the
            // stored account.
            Do(() => AndroidHost.AnswerFacebookLogin("fb-ann"));
            Do(() => add.CancelCommand.Execute(null));
            Do(() => Step().NextCommand.Execute(null));

            StartedApp.RunUntil(() => Navigation.NavigationStack.OfType<MainPage>().Any());
            // Once MainPage is shown, the wizard is no longer on the navigation stack.
            Assert.DoesNotContain(Navigation.NavigationStack, p => p is SetupPage);
            var account = Data.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId);
            Assert.Equal(("ann@example.org", "fb-ann"), (account.Email, account.FacebookId));
            Assert.True(account.HasBeenSetup && account.ContactAccessRequested && account.LocationAccessRequested);
            // The mobile key is stored but not active, and the server has sent a message to that
            // number.
            Assert.Contains(account.UserKeySet, k => k.KeyType == "MOBILE" && k.Key == "+4520123456" && !k.IsActive);
            Assert.Contains(Server.Backend.Messages, m => m.To == "+4520123456");
            Resources.CurrentLanguageId = "en"; // as a new process starts

            // Location access given, the next start sends the device's location with Initialize, once it has its fix.
            var sent = new ConcurrentQueue<BaseMessage>();
            // Every message the server receives is queued, so the Initialize of the next start can
            // be picked out.
            Server.Received += sent.Enqueue;
            try
            {
                // The location is set up during the start, with a fix that arrives after 500 ms.
                // The finally turns location off again even if the start fails.
                StartedApp.Start(Server.BaseUrl, () => (AndroidHost.LocationEnabled, AndroidHost.Location, AndroidHost.LocationFixTime) = (true, (55.5, 12.25), TimeSpan.FromMilliseconds(500)), newInstall: false)
                    .WaitForPage<MainPage>();
            }
            finally
            {
                (AndroidHost.LocationEnabled, AndroidHost.Location, AndroidHost.LocationFixTime) = (false, null, TimeSpan.Zero);
            }
            // Exactly one Initialize is expected from this start; it carries the location as
            // latitude and longitude.
            var device = sent.OfType<Initialize>().Single().Device;
            Assert.Equal((55.5, 12.25), (device.LastLocationLatitude, device.LastLocationLongitude));
        }

        [Fact]
        public void StepsWhoseAccessWasAskedAreLeftOutAndSkipped()
        {
            RegisterNewAccount();
            App.IxdetecService.ActiveAccount.LocationAccessRequested = true;
            var viewModel = new SetupViewModel(null);
            Assert.Equal(new[] { PageType.Welcome, PageType.Contact, PageType.Profile, PageType.MobileNumber, PageType.UserKeys, PageType.Processing }, viewModel.Items.Select(i => i.PageType));
            viewModel.PageChangedCommand.Execute(PageType.Contact);
            // Items[1] is the Contact step in this list.
            viewModel.Items[1].NextCommand.Execute(null);
            Assert.Equal(PageType.Profile, viewModel.SelectedPageType);

            App.IxdetecService.ActiveAccount.ContactAccessRequested = true;
            viewModel = new SetupViewModel(null);
            Assert.Equal(new[] { PageType.Welcome, PageType.Profile, PageType.MobileNumber, PageType.UserKeys, PageType.Processing }, viewModel.Items.Select(i => i.PageType));
            viewModel.Items[0].NextCommand.Execute(null);
            Assert.Equal(PageType.Profile, viewModel.SelectedPageType);
            viewModel.PageChangedCommand.Execute(PageType.Profile);
            // Items[1] is now Profile, so Back returns to Welcome.
            viewModel.Items[1].BackCommand.Execute(null);
            Assert.Equal(PageType.Welcome, viewModel.SelectedPageType);
        }

        [Fact]
        public void AMobileNumberThatIsNotValidIsNotSent()
        {
            RegisterNewAccount();
            var moved = false;
            // moved turns true only if the last callback runs.
            var viewModel = new SetupMobileNumberViewModel(null, () => { }, () => moved = true) { MobileNumber = "20 12 34" };

            Do(() => viewModel.AddMobileNumberCommand.Execute(null), 0);

            StartedApp.RunUntil(() => AndroidHost.Toasts.Any(t => t.Contains(Resources.Messages.InvalidPhoneNumber())));
            Assert.False(moved);
            Assert.DoesNotContain(App.IxdetecService.ActiveAccount.UserKeySet, k => k.KeyType == "MOBILE");
        }
    }
}
