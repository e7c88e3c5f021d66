/*
 * These xUnit tests drive the signed-in app's profile screens through their view models and check
 * the results on a BackendServer that the test process runs, in the local account store and in the
 * menu. Each test gets a fresh app from SignIn, which registers an account on a new install, marks
 * it set up, saves it and restarts the app onto MainPage. Profile, Top and Run then open screens
 * by executing commands on the main loop and reading the top page's BindingContext. ServerUser
 * reads the user back from the backend directly. The AndroidHost collection keeps these tests from
 * running in parallel with others that share the static app state, and Dispose resets that state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using FluentValidation;
using Ixdetec.Client.ClientService;
using TelraTec.Client;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.Views.User;
using Ixdetec.Server;
using Ixdetec.Client.ClientService.Views;
using Ixdetec.Client.ClientService.Views.Welcome;
using Ixdetec.Tests.Droid;
using Ixdetec.Tests.Start;
using ServiceStack.Text;
using Plugin.Media;
using Xamarin.Forms;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Profile, avatar, password, user keys, language, with a signed-in account against the backend replacement.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class UserTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own backend, and
        /// Dispose stops it.
        /// </summary>
        private readonly BackendServer _server = new BackendServer();
        private readonly string _url;

        public UserTests()
        {
            // The returned URL is handed to every StartedApp.Start, which puts it in
            // IXDETEC_SERVICE_URL for the client.
            _url = _server.Start(0);
        }

        public void Dispose()
        {
            // Clears the variable and language that the app start and the language test change, so
            // the next test in the collection starts from English with no service URL.
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            Resources.CurrentLanguageId = "en";
            // The signed-in app's background calls finish before the backend stops.
            AndroidHost.MainLoop.Run(() => Task.Delay(1500));
            // Stopped only after the 1500 ms of main-loop time above, so calls the app still makes
            // have a backend to reach.
            _server.Stop();
        }

        /// <summary>
        /// The app from its start with a signed-in account: registered on a new install, its setup done, then
        /// started again (Splash, then the main page).
        /// </summary>
        private INavigation SignIn(string email)
        {
            // The first start must reach WelcomePage before App.IxdetecService is used to
            // register.
            StartedApp.Start(_url).WaitForPage<WelcomePage>();
            AndroidHost.MainLoop.Run(async () =>
            {
                // The password "secret" is the one the password test later expects to stop
                // working.
                Assert.True(await App.IxdetecService.Register(email, "Ann", "Lee", "secret"));
                // The account is marked as set up and saved, so the restart below is expected to
                // land on MainPage.
                App.IxdetecService.ActiveAccount.HasBeenSetup = true;
                await App.IxdetecService.SaveActiveAccount();
            });
            // Restart keeps the saved data (newInstall false), so the registered account is still
            // the active one.
            Restart().WaitForPage<MainPage>();
            return Application.Current.MainPage.Navigation;
        }

        /// <summary>The app started again with the data it kept, in a new process (whose language starts as English): Resources' static constructor runs again.</summary>
        private StartedApp Restart()
        {
            // Init runs again for Resources and the language goes back to "en", so any other
            // language after the start comes from what the app kept, as the language test relies
            // on.
            CxTranslationManager.Init(typeof(Resources));
            Resources.CurrentLanguageId = "en";
            return StartedApp.Start(_url, newInstall: false);
        }

        /// <summary>Signing in on a new install.</summary>
        private bool SignInAnew(string email, string password)
        {
            StartedApp.Start(_url).WaitForPage<WelcomePage>();
            // Start clears the data, so the login's bool is the only account state this returns.
            return AndroidHost.MainLoop.Run(() => App.IxdetecService.Login(email, password));
        }

        /// <summary>
        /// Sends RetrieveUser for the active account's UserId straight to the backend's handler and
        /// deserializes the JSON reply; each call reads afresh, so it sees changes made by earlier
        /// commands.
        /// </summary>
        private Ixdetec.Shared.Model.User ServerUser() =>
            JsonSerializer.DeserializeFromString<ServiceInterface.RetrieveUserResponse>(_server.Backend.Handle(new ServiceInterface.RetrieveUser { UserId = App.IxdetecService.ActiveAccount.UserId }, new Call(_url, null))).User;

        /// <summary>
        /// Single throws unless exactly one MainPage is on the navigation stack; its Master's
        /// BindingContext is the menu.
        /// </summary>
        private static MenuViewModel Menu(INavigation navigation) => (MenuViewModel)navigation.NavigationStack.OfType<MainPage>().Single().Master.BindingContext;

        /// <summary>The profile editor, opened from the menu's avatar.</summary>
        private static DetailUserViewModel Profile(INavigation navigation)
        {
            Run(() => Menu(navigation).EditProfileCommand.Execute(null));
            // The cast fails if the command left any page other than DetailUserPage on top.
            return (DetailUserViewModel)((DetailUserPage)Top(navigation)).BindingContext;
        }

        /// <summary>
        /// A modal page, when there is one, counts as the top page ahead of the navigation stack.
        /// </summary>
        private static Page Top(INavigation navigation) => navigation.ModalStack.LastOrDefault() ?? navigation.NavigationStack.Last();

        private static void Run(Action action)
        {
            AndroidHost.MainLoop.Run(() => { action(); return Task.CompletedTask; });
            // After the action, 300 ms more of main-loop time lets the async work the commands
            // start finish before the test checks.
            AndroidHost.MainLoop.Run(() => Task.Delay(300));
        }

        /// <summary>
        /// The names are checked on the server, in the stored account, and as the menu's display
        /// name, which joins first and last name with a space ("Anna Lind").
        /// </summary>
        [Fact]
        public void EditProfileSavesTheNamesOnTheServerAndTheAccount()
        {
            var navigation = SignIn("ann@example.org");
            var profile = Profile(navigation);

            profile.FirstName = "Anna";
            profile.LastName = "Lind";
            Run(() => profile.AcceptCommand.Execute(null));

            Assert.Equal(("Anna", "Lind"), (ServerUser().Firstname, ServerUser().Lastname));
            var account = App.IxdetecService.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId);
            Assert.Equal(("Anna", "Lind"), (account.Firstname, account.Lastname));
            // A successful accept also closes the profile page.
            Assert.IsNotType<DetailUserPage>(Top(navigation));
            Assert.Equal("Anna Lind", Menu(navigation).DisplayName);
        }

        /// <summary>
        /// A mismatched pair keeps the page open with a failed validation; the matching pair closes
        /// it, and only then does the server take the new password.
        /// </summary>
        [Fact]
        public void ChangePasswordRefusesTwoEntriesThatDifferAndSendsAMatchingOne()
        {
            var navigation = SignIn("ann@example.org");
            var profile = Profile(navigation);
            Run(() => profile.ChangePasswordCommand.Execute(null));
            var page = Top(navigation);
            var password = (ChangePasswordViewModel)page.BindingContext;

            password.Password1 = "newpass";
            password.Password2 = "newpasx";
            Run(() => password.AcceptCommand.Execute(null));
            Assert.False(password.ValidationResult.IsValid);
            Assert.Same(page, Top(navigation));

            password.Password2 = "newpass";
            Run(() => password.AcceptCommand.Execute(null));
            Assert.NotSame(page, Top(navigation));

            // The tuple's calls run left to right, each on its own new install: first the old
            // password must fail, then the new one must succeed.
            Assert.Equal((false, true), (SignInAnew("ann@example.org", "secret"), SignInAnew("ann@example.org", "newpass")));
        }

        [Fact]
        public void ChangeAvatarUploadsThePictureFromTheLibrary()
        {
            var navigation = SignIn("ann@example.org");
            var profile = Profile(navigation);
            Run(() => profile.ChangeAvatarCommand.Execute(null));
            var avatar = (ChangeAvatarViewModel)Top(navigation).BindingContext;
            var picture = Path.GetTempFileName();
            // The bytes are compared, unchanged, with the blob the server stores.
            File.WriteAllBytes(picture, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });

            // The library choice is expected to take this file, which the byte comparison below
            // confirms.
            MediaImplementation.NextFile = picture;
            Run(() => avatar.ChooseFromLibraryCommand.Execute(null));
            Run(() => avatar.OkCommand.Execute(null));

            var url = ServerUser().AvatarUrl;
            // The blob id is the URL's text after "blob/", which is 5 characters long; for example
            // ".../blob/abc" gives "abc".
            Assert.Equal(File.ReadAllBytes(picture), _server.Backend.Blob(url.Substring(url.IndexOf("blob/") + 5)));
            Assert.Equal(url, App.IxdetecService.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId).AvatarUrl);
            Assert.Equal(new Uri(url), ((UriImageSource)profile.AvatarSource).Uri);
            Assert.Equal(new Uri(url), ((UriImageSource)Menu(navigation).AvatarSource).Uri);
            // OK also closes the modal avatar screen.
            Assert.Empty(navigation.ModalStack);
        }

        [Fact]
        public void ALanguageChosenOnTheProfileRetranslatesItAndLastsOverARestart()
        {
            var navigation = SignIn("ann@example.org");
            var profile = Profile(navigation);
            Run(() => profile.ChangeLanguageCommand.Execute(null));
            var languages = (LanguagesViewModel)Top(navigation).BindingContext;
            // Single requires exactly one offered language with Id "nl".
            var dutch = languages.Languages.Single(l => l.Language.Id == "nl");

            Run(() => languages.SelectCommand.Execute(dutch));

            Assert.Equal(dutch.Name, profile.Language);
            Assert.Equal("nl", ServerUser().Language);
            Assert.Empty(navigation.ModalStack);
            // Restart sets English before the start, so "nl" after it shows that the app restored
            // the chosen language.
            navigation = Restart().WaitForPage<MainPage>().Navigation;
            Assert.Equal("nl", Resources.CurrentLanguageId);
            Assert.Equal(new CultureInfo("nl").NativeName, Profile(navigation).Language);
            var dutchText = JsonSerializer.DeserializeFromString<ServiceInterface.ListTranslationsResponse>(_server.Backend.Handle(new ServiceInterface.ListTranslations { Language = "nl" }, new Call(_url, null))).Translations.First();
            // Waits until Resources returns the backend's first Dutch translation for its key,
            // which shows the Dutch texts reached the client.
            StartedApp.RunUntil(() => Resources.GetText(dutchText.Key) == dutchText.Text);
        }

        /// <summary>
        /// Runs one chain of steps on one keys page: add and verify an email, make it primary, add
        /// a mobile once, resend to it, delete it, then add Facebook from a fresh add screen.
        /// </summary>
        [Fact]
        public void UserKeysAddedOnTheProfileAreConfirmedByTheirLinkResentMadePrimaryDeletedAndFacebookAdded()
        {
            var navigation = SignIn("ann@example.org");
            var profile = Profile(navigation);
            Run(() => profile.UserKeysCommand.Execute(null));
            var keysPage = Top(navigation);
            var keys = (UserKeysViewModel)keysPage.BindingContext;
            Run(() => keys.AddCommand.Execute(null));
            var add = (AddUserKeysViewModel)Top(navigation).BindingContext;

            add.Email = "ann.work@example.org";
            Run(() => add.AddEmailCommand.Execute(null));
            // The new email key stays inactive on the server until its link is followed.
            Assert.False(ServerUser().UserKeys.Single(k => k.Key == add.Email).IsActive);
            var sent = _server.Backend.Messages.Single(m => m.To == add.Email).Text;
            // The token is the message text after "verify/", which is 7 characters long.
            Assert.NotNull(_server.Backend.FollowLink("verify", sent.Substring(sent.IndexOf("verify/") + 7)));
            // The app then shows a confirmation dialog; once it is answered, the key list must
            // show the key as active.
            Run(() => AndroidHost.PressDialogButton(Resources.Screens.ConfirmEmail()));
            var work = keys.UserKeySet.Single(k => k.Key == add.Email);
            Assert.True(work.UserKey.IsActive);

            Run(() => keys.SelectCommand.Execute(work));
            // Answering Yes to the selection makes the key primary, so both the local account and
            // the server carry it as the email.
            Run(() => AndroidHost.PressDialogButton(Resources.Screens.Yes()));
            Assert.Equal((add.Email, add.Email), (App.IxdetecService.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId).Email, ServerUser().Email));

            add.Mobile = "+45 20 12 34 56";
            var mobilePosts = new System.Collections.Concurrent.ConcurrentQueue<ServiceInterface.BaseMessage>();
            // Subscribed only now, so the count below covers just the posts from the double tap.
            _server.Received += mobilePosts.Enqueue;
            // A second tap while the first add is on its way adds nothing.
            Run(() => { add.AddMobileCommand.Execute(null); add.AddMobileCommand.Execute(null); });
            // Cancel dismisses the dialog the add raised; no dialog may remain open afterwards.
            Run(() => AndroidHost.PressDialogButton(Resources.Screens.Cancel()));
            Assert.Single(mobilePosts.OfType<ServiceInterface.PostUserKey>());
            Assert.Null(AndroidHost.OpenDialog);
            var mobile = keys.UserKeySet.Single(k => k.UserKey.KeyType == "MOBILE");
            Run(() => keys.SelectCommand.Execute(mobile));
            Run(() => AndroidHost.PressDialogButton(Resources.Screens.Yes()));
            // Two messages reach the number: one from adding it and one from the resend chosen
            // with Yes.
            Assert.Equal(2, _server.Backend.Messages.Count(m => m.To == mobile.Key));

            // Finds the key list through the page's layout (Grid, then ScrollView, then
            // StackLayout, whose first child is the ListView); the casts fail if that layout
            // changes.
            var list = (ListView)((StackLayout)((Grid)((ContentPage)keysPage).Content).Children.OfType<ScrollView>().Single().Content).Children[0];
            var cell = (Cell)list.ItemTemplate.CreateContent();
            cell.BindingContext = mobile;
            // A cell built from the list's template and bound to the mobile key gets its context
            // actions on appearing; its single action removes the key on the server and in the
            // list.
            cell.SendAppearing();
            Run(() => ((IMenuItemController)cell.ContextActions.Single()).Activate());
            Assert.DoesNotContain(ServerUser().UserKeys, k => k.Key == mobile.Key);
            Assert.DoesNotContain(keys.UserKeySet, k => k.Key == mobile.Key);

            // A left add screen no longer hears Facebook: the new one posts the key once, with no error.
            Run(() => add.CancelCommand.Execute(null));
            Run(() => keys.AddCommand.Execute(null));
            add = (AddUserKeysViewModel)Top(navigation).BindingContext;
            var posted = new System.Collections.Concurrent.ConcurrentQueue<ServiceInterface.BaseMessage>();
            // Subscribed after the old screen is left and the new one is open, so a second
            // PostUserKey would come from the left screen.
            _server.Received += posted.Enqueue;
            Run(() => add.AddFacebookCommand.Execute(null));
            Run(() => AndroidHost.AnswerFacebookLogin("fb-ann"));
            Assert.Equal("fb-ann", ServerUser().FacebookId);
            Assert.Single(posted.OfType<ServiceInterface.PostUserKey>());
            Assert.DoesNotContain(AndroidHost.Toasts, t => t.StartsWith("Error"));
            Assert.Contains(keys.UserKeySet, k => k.Key == "fb-ann");
            var ann = App.IxdetecService.ActiveAccount.UserId;
            StartedApp.Start(_url).WaitForPage<WelcomePage>();
            Assert.True(AndroidHost.MainLoop.Run(() => App.IxdetecService.LoginWithFacebook("fb-ann")));
            // A later Facebook login on a new install must reach the same user, which shows the
            // Facebook id was tied to that account.
            Assert.Equal(ann, App.IxdetecService.ActiveAccount.UserId);
        }

        [Fact]
        public void NewPasswordsMustBeFourCharactersOrMoreAndTheSameEvenWhenTooShort()
        {
            StartedApp.Start(_url).WaitForPage<WelcomePage>();
            var password = new ChangePasswordViewModel(null) { Password1 = "abc", Password2 = "abd" };

            // For "abc" and "abd": each is shorter than four characters, which gives one error per
            // field, and Password2 also fails the comparison, so there are three errors, the
            // comparison last.
            var errors = new ChangePasswordViewModel.Validator().Validate(password).Errors;

            Assert.Equal(new[] { "Password1", "Password2", "Password2" }, errors.Select(e => e.PropertyName));
            Assert.Equal(Resources.Screens.PasswordCompareError(), errors.Last().ErrorMessage);
        }

        [Fact]
        public void AnEmailKeyIsCheckedWithoutTheMobileAndAMobileKeyMustBeAnInternationalNumber()
        {
            StartedApp.Start(_url).WaitForPage<WelcomePage>();
            var keys = new AddUserKeysViewModel.Validator();
            // The view model is disposed when the test ends.
            using var add = new AddUserKeysViewModel(null) { Email = "ann.work@example.org", Mobile = "20 12 34 56" };

            Assert.True(keys.Validate(add, ruleSet: AddUserKeysViewModel.Validator.ValidatorRules.Email).IsValid);
            // "20 12 34 56" has no international prefix, so the Mobile rule set gives exactly one
            // error, InvalidPhoneNumber, while the Email rule set passes without looking at it.
            Assert.Equal(Resources.Messages.InvalidPhoneNumber(), keys.Validate(add, ruleSet: AddUserKeysViewModel.Validator.ValidatorRules.Mobile).Errors.Single().ErrorMessage);
            add.Mobile = "+45 20 12 34 56";
            add.Email = "ann.work@";
            // With the number now in "+45 …" form the Mobile rules pass, and each rule set ignores
            // the other field's value: the incomplete "ann.work@" fails only the Email rules.
            Assert.True(keys.Validate(add, ruleSet: AddUserKeysViewModel.Validator.ValidatorRules.Mobile).IsValid);
            Assert.False(keys.Validate(add, ruleSet: AddUserKeysViewModel.Validator.ValidatorRules.Email).IsValid);
        }
    }
}
