/*
 * Tests the welcome flow (sign in, Facebook sign in, forgot password and register) starting from a
 * freshly installed app, plus the two forms' validators. FromWelcome starts the app as a new
 * install against its own backend and waits for the WelcomePage. Each test then runs view-model
 * commands on the main loop through Do and Open, and checks the navigation stack, the local
 * account data, the toasts or the messages the backend received. Dispose first waits for the syncs
 * the main page started, because their flags are static and would carry into the next test. It
 * then pops to root, clears the service URL and stops the server. The validator tests build view
 * models with no navigation and compare only the error messages.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using FluentValidation;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.ViewModels.Menu;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views.Setup;
using Ixdetec.Client.ClientService.Views.User;
using Ixdetec.Client.ClientService.Views.Welcome;
using Ixdetec.Server;
using Ixdetec.Tests.Droid;
using Ixdetec.Tests.Start;
using TelraTec.Client.DI;
using Xamarin.Forms;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>The app started as a new install against the backend replacement, on its WelcomePage.</summary>
    public abstract class FromWelcome : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so every test gets a backend of its own.
        /// </summary>
        protected readonly BackendServer Server = new BackendServer();
        protected readonly WelcomePage Welcome;

        protected FromWelcome()
        {
            // The URL from Server.Start(0) goes to StartedApp.Start; waiting on the WelcomePage
            // means every test begins with that page as the last one shown.
            Welcome = StartedApp.Start(Server.Start(0)).WaitForPage<WelcomePage>();
        }

        /// <summary>Lets the syncs the main page started end, as their flags are process-wide; then backs out of the pages left open.</summary>
        public void Dispose()
        {
            StartedApp.RunUntil(() => !MenuViewModel.IsIxdetecSyncing && !MenuViewModel.IsNotificationsSyncing);
            // Uses Do's default 300 ms, so the pop has time to finish before the server stops.
            Do(() => Navigation.PopToRootAsync());
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            Server.Stop();
        }

        /// <summary>The intro page that holds Log in and Sign up.</summary>
        protected IntroItemViewModel LoginPage => (IntroItemViewModel)Welcome.Children.Last().BindingContext;

        /// <summary>
        /// Evaluated on each access, so it follows whichever page is MainPage at the time of the
        /// call.
        /// </summary>
        protected static INavigation Navigation => Application.Current.MainPage.Navigation;

        /// <summary>
        /// Resolved from the container on each access.
        /// </summary>
        internal static DataService Data => TinyIoCContainer.Current.Resolve<DataService>();

        /// <summary>Runs the action on the main thread, then lets what it started go on for a while.</summary>
        protected static void Do(Action action, int milliseconds = 300)
        {
            // The action runs inside the loop; the second Run keeps the loop turning for the delay
            // so the continuations and navigation it queued can proceed. With 0 the caller does
            // its own waiting through RunUntil.
            AndroidHost.MainLoop.Run(() => { action(); return Task.CompletedTask; });
            AndroidHost.MainLoop.Run(() => Task.Delay(milliseconds));
        }

        /// <summary>Runs the command, then waits for a page of this type on the navigation stack.</summary>
        protected static T Open<T>(Command command) where T : Page
        {
            // A zero delay, because RunUntil below does the waiting.
            Do(() => command.Execute(null), 0);
            StartedApp.RunUntil(() => Navigation.NavigationStack.OfType<T>().Any());
            // Last returns the topmost page of that type.
            return Navigation.NavigationStack.OfType<T>().Last();
        }

        /// <summary>
        /// Registers straight through the backend's Handle rather than over HTTP; the first and
        /// last names are the same whatever email is given.
        /// </summary>
        protected void RegisterOnServer(string email, string password) =>
            Server.Backend.Handle(new Ixdetec.ServiceInterface.Register { Email = email, Password = password, User = new Ixdetec.Shared.Model.User { Firstname = "Ann", Lastname = "Smith" } }, new Call(Server.BaseUrl, "test"));
    }

    /// <summary>Welcome, sign in, forgot password, register, from the app's start.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class WelcomeTests : FromWelcome
    {
        [Fact]
        public void SignInKeepsTheAccountAndOpensTheSetupWizard()
        {
            RegisterOnServer("ann@example.org", "secret");
            var signIn = (SignInViewModel)Open<SignInPage>(LoginPage.LoginCommand).BindingContext;
            signIn.Email = "ann@example.org";
            signIn.Password = "secret";

            Open<SetupPage>(signIn.OkCommand);
            // Single shows the wizard replaced the stack instead of sitting on top of the sign-in
            // page.
            Assert.IsType<SetupPage>(Navigation.NavigationStack.Single());
            var account = Data.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId);
            // The account is stored locally but not yet set up.
            Assert.Equal(("ann@example.org", false), (account.Email, account.HasBeenSetup));
            Assert.Equal("ann@example.org", App.IxdetecService.Setting.LastUsedUserName);
        }

        [Fact]
        public void AnAccountSetUpOnThisDeviceSignsInToMainPage()
        {
            RegisterOnServer("ann@example.org", "secret");
            var signIn = (SignInViewModel)Open<SignInPage>(LoginPage.LoginCommand).BindingContext;
            signIn.Email = "ann@example.org";
            signIn.Password = "secret";
            Open<SetupPage>(signIn.OkCommand);
            // Marks the account set up and saves it, so the next sign-in skips the wizard.
            App.IxdetecService.ActiveAccount.HasBeenSetup = true;
            Do(() => App.IxdetecService.SaveActiveAccount());
            var again = new SignInViewModel(Navigation) { Password = "secret" };
            Do(() => Navigation.PushAsync(new SignInPage(again)));

            Open<Ixdetec.Client.ClientService.Views.MainPage>(again.OkCommand);

            // MainPage replaces both the wizard and the sign-in pages.
            Assert.DoesNotContain(Navigation.NavigationStack, p => p is SetupPage || p is SignInPage);
            Assert.Equal("ann@example.org", again.Email);
        }

        [Fact]
        public void FacebookSignInWaitsForFacebooksAnswerThenOpensTheSetupWizard()
        {
            var sent = new ConcurrentQueue<Ixdetec.ServiceInterface.BaseMessage>();
            // Collects every message the backend receives, so the Register messages can be counted
            // at the end.
            Server.Received += sent.Enqueue;
            Open<SignInPage>(LoginPage.LoginCommand);
            // The first sign-in page is closed with Back, and the login below runs from a second
            // one.
            Do(() => Application.Current.MainPage.SendBackButtonPressed());
            var signIn = (SignInViewModel)Open<SignInPage>(LoginPage.LoginCommand).BindingContext;

            Do(() => signIn.FacebookLoginCommand.Execute(null));
            // The Facebook login only starts the Facebook login activity, and the app stays
            // unauthenticated until an answer arrives.
            Assert.Contains(AndroidHost.StartedActivities, i => i.Action == Xamarin.Facebook.Session.LoginAction);
            Assert.False(App.IxdetecService.IsAuthenticated);

            Do(() => AndroidHost.AnswerFacebookLogin("facebook-token"), 0);
            StartedApp.RunUntil(() => Navigation.NavigationStack.OfType<SetupPage>().Any());
            Assert.True(App.IxdetecService.ActiveAccount.IsFacebookUser);
            // An empty Do lets the loop run another 300 ms so a second Register would already have
            // arrived; exactly one must be there.
            Do(() => { });
            Assert.Single(sent.OfType<Ixdetec.ServiceInterface.Register>());
        }

        [Fact]
        public void AWrongPasswordShowsTheServersTextAndStays()
        {
            RegisterOnServer("ann@example.org", "secret");
            var signIn = (SignInViewModel)Open<SignInPage>(LoginPage.LoginCommand).BindingContext;
            signIn.Email = "ann@example.org";
            signIn.Password = "wrong";

            Do(() => signIn.OkCommand.Execute(null), 0);

            // The server's own error text reaches the toast, and the page stays open.
            StartedApp.RunUntil(() => AndroidHost.Toasts.Any(t => t.Contains("Combination of email address and password is incorrect.")));
            Assert.IsType<SignInPage>(Navigation.NavigationStack.Last());
            Assert.False(App.IxdetecService.IsAuthenticated);
        }

        [Fact]
        public void ForgotPasswordAsksTheServerAndShowsTheInformation()
        {
            RegisterOnServer("ann@example.org", "secret");
            var signIn = (SignInViewModel)Open<SignInPage>(LoginPage.LoginCommand).BindingContext;
            signIn.Email = "ann@example.org";

            Do(() => signIn.ForgetPasswordCommand.Execute(null), 0);

            // The backend records an outgoing message to that address about a new password.
            StartedApp.RunUntil(() => Server.Backend.Messages.Any(m => m.To == "ann@example.org" && m.Text.Contains("new ixdetec password")));
            Assert.Contains(AndroidHost.Toasts, t => t.Contains(Resources.Screens.ForgotPasswordMessage()));
        }

        [Fact]
        public void RegisterRefusesATakenEmailThenOpensTheSetupWizard()
        {
            RegisterOnServer("ann@example.org", "secret");
            var register = (RegisterViewModel)Open<RegisterPage>(LoginPage.SignUpCommand).BindingContext;
            register.Email = "ann@example.org";
            register.FirstName = "Bob";
            register.LastName = "Jones";
            register.Password = "secret";

            Do(() => register.OkCommand.Execute(null), 0);
            // A taken email gives the server's text and leaves the register page open; the same
            // view model is then reused.
            StartedApp.RunUntil(() => AndroidHost.Toasts.Any(t => t.Contains("User already exists.")));
            Assert.IsType<RegisterPage>(Navigation.NavigationStack.Last());

            // Only the email changes, and the second attempt succeeds.
            register.Email = "bob@example.org";
            Open<SetupPage>(register.OkCommand);
            Assert.IsType<SetupPage>(Navigation.NavigationStack.Single());
            // The first name stored locally comes from the form, not from the existing server
            // user.
            Assert.Equal("Bob", Data.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId).Firstname);
        }

        [Fact]
        public void SignInChecksTheEmailAndPasswordWithTheirMessages()
        {
            var validator = new SignInViewModel.Validator();
            // Joins the error messages with "|" in the order the validator reports them; with
            // emailOnly set, only the Email rule set runs.
            string Messages(string email, string password, bool emailOnly = false)
            {
                using var form = new SignInViewModel(null, email, password);
                var result = emailOnly ? validator.Validate(form, ruleSet: SignInViewModel.Validator.ValidatorRules.Email) : validator.Validate(form);
                return string.Join("|", result.Errors.Select(e => e.ErrorMessage));
            }

            // When both fields are empty, both mandatory messages appear, the email's first.
            Assert.Equal(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField()) + "|" + Resources.Messages.ValidationMandatory(Resources.Screens.PasswordField()), Messages("", ""));
            Assert.Equal(Resources.Messages.ValidationEmail(), Messages("ann.example.org", "secret"));
            // A three-character password fails the length rule, whose message is built with "4".
            Assert.Equal(Resources.Messages.ValidationLength(Resources.Screens.PasswordField(), "4"), Messages("ann@example.org", "abc"));
            // The Email rule set ignores the empty password, so there are no messages.
            Assert.Equal("", Messages("ann@example.org", "", emailOnly: true));
        }

        [Fact]
        public void RegisterNeedsTheNames()
        {
            using var form = new RegisterViewModel(null) { Email = "ann@example.org", Password = "secret" };

            var result = new RegisterViewModel.Validator().Validate(form);

            // Email and password are valid, so only the two missing names are reported, first name
            // first.
            Assert.Equal(new[] { Resources.Messages.ValidationMandatory(Resources.Screens.FirstNameField()), Resources.Messages.ValidationMandatory(Resources.Screens.LastNameField()) }, result.Errors.Select(e => e.ErrorMessage));
        }

        [Fact]
        public void HelpOnTheLoginPageAloneBringsBackEveryIntroPage()
        {
            WelcomePage welcome = null;
            // With these arguments the welcome holds a single child, the login intro page, with
            // help shown.
            Do(() => welcome = new WelcomePage(new WelcomeViewModel(null, true)));
            var loginPage = (IntroItemViewModel)welcome.Children.Single().BindingContext;
            Assert.True(loginPage.ShowHelp);

            Do(() => loginPage.HelpCommand.Execute(null));

            // Help brings back five intro pages, with the login page last, and hides help.
            Assert.Equal(5, welcome.Children.Count);
            Assert.IsType<IntroWithLoginPage>(welcome.Children.Last());
            Assert.False(loginPage.ShowHelp);
        }
    }
}
