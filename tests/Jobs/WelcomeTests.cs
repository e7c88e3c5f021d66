using System.Linq;
using Android.Host;
using FluentValidation;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.ViewModels.User;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views.Setup;
using Ixdetec.Client.ClientService.Views.User;
using Ixdetec.Client.ClientService.Views.Welcome;
using Ixdetec.Tests.Droid;
using Xunit;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>Welcome, sign in, forgot password, register (issue 10), from the app's start.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class WelcomeTests
    {
        static T Open<T>(WelcomeStart app, Xamarin.Forms.Command command) where T : Xamarin.Forms.Page
        {
            WelcomeStart.Do(() => command.Execute(null));
            return WelcomeStart.WaitFor<T>();
        }

        [Fact]
        public void SignInKeepsTheAccountAndOpensTheSetupWizard()
        {
            using var app = new WelcomeStart();
            app.RegisterOnServer("ann@example.org", "secret");
            var signIn = (SignInViewModel)Open<SignInPage>(app, app.LoginPage.LoginCommand).BindingContext;
            signIn.Email = "ann@example.org";
            signIn.Password = "secret";

            WelcomeStart.Do(() => signIn.OkCommand.Execute(null));

            Assert.NotNull(WelcomeStart.WaitFor<SetupPage>());
            var account = WelcomeStart.Data.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId);
            Assert.Equal(("ann@example.org", false), (account.Email, account.HasBeenSetup));
            Assert.Equal("ann@example.org", App.IxdetecService.Setting.LastUsedUserName);
        }

        [Fact]
        public void AWrongPasswordShowsTheServersTextAndStays()
        {
            using var app = new WelcomeStart();
            app.RegisterOnServer("ann@example.org", "secret");
            var signIn = (SignInViewModel)Open<SignInPage>(app, app.LoginPage.LoginCommand).BindingContext;
            signIn.Email = "ann@example.org";
            signIn.Password = "wrong";

            WelcomeStart.Do(() => signIn.OkCommand.Execute(null), 1500);

            Assert.Contains(AndroidHost.Toasts, t => t.Contains(FriendlyError.Get("auth1")));
            Assert.IsType<SignInPage>(WelcomeStart.Navigation.NavigationStack.Last());
            Assert.False(App.IxdetecService.IsAuthenticated);
        }

        [Fact]
        public void ForgotPasswordAsksTheServerAndShowsTheInformation()
        {
            using var app = new WelcomeStart();
            app.RegisterOnServer("ann@example.org", "secret");
            var signIn = (SignInViewModel)Open<SignInPage>(app, app.LoginPage.LoginCommand).BindingContext;
            signIn.Email = "ann@example.org";

            WelcomeStart.Do(() => signIn.ForgetPasswordCommand.Execute(null), 1500);

            Assert.Contains(AndroidHost.Toasts, t => t.Contains(Resources.Screens.ForgotPasswordMessage()));
            Assert.Contains(app.Server.Backend.Messages, m => m.To == "ann@example.org" && m.Text.Contains("new ixdetec password"));
        }

        [Fact]
        public void RegisterRefusesATakenEmailThenOpensTheSetupWizard()
        {
            using var app = new WelcomeStart();
            app.RegisterOnServer("ann@example.org", "secret");
            var register = (RegisterViewModel)Open<RegisterPage>(app, app.LoginPage.SignUpCommand).BindingContext;
            register.Email = "ann@example.org";
            register.FirstName = "Bob";
            register.LastName = "Jones";
            register.Password = "secret";

            WelcomeStart.Do(() => register.OkCommand.Execute(null), 1500);
            Assert.Contains(AndroidHost.Toasts, t => t.Contains(FriendlyError.Get("auth3")));
            Assert.IsType<RegisterPage>(WelcomeStart.Navigation.NavigationStack.Last());

            register.Email = "bob@example.org";
            WelcomeStart.Do(() => register.OkCommand.Execute(null));

            Assert.NotNull(WelcomeStart.WaitFor<SetupPage>());
            Assert.Equal("Bob", WelcomeStart.Data.RetrieveAccount(App.IxdetecService.ActiveAccount.AccountId).Firstname);
        }

        [Fact]
        public void SignInChecksTheEmailAndPasswordWithTheirMessages()
        {
            using var app = new WelcomeStart();
            var validator = new SignInViewModel.Validator();
            string Messages(string email, string password, bool emailOnly = false)
            {
                var form = new SignInViewModel(null, email, password);
                var result = emailOnly ? validator.Validate(form, ruleSet: SignInViewModel.Validator.ValidatorRules.Email) : validator.Validate(form);
                return string.Join("|", result.Errors.Select(e => e.ErrorMessage));
            }

            Assert.Equal(Resources.Messages.ValidationMandatory(Resources.Screens.EmailField()) + "|" + Resources.Messages.ValidationMandatory(Resources.Screens.PasswordField()), Messages("", ""));
            Assert.Equal(Resources.Messages.ValidationEmail(), Messages("ann.example.org", "secret"));
            Assert.Equal(Resources.Messages.ValidationLength(Resources.Screens.PasswordField(), "4"), Messages("ann@example.org", "abc"));
            Assert.Equal("", Messages("ann@example.org", "", emailOnly: true));
        }

        [Fact]
        public void RegisterNeedsTheNames()
        {
            using var app = new WelcomeStart();
            var form = new RegisterViewModel(null) { Email = "ann@example.org", Password = "secret" };

            var result = new RegisterViewModel.Validator().Validate(form);

            Assert.Equal(new[] { Resources.Messages.ValidationMandatory(Resources.Screens.FirstNameField()), Resources.Messages.ValidationMandatory(Resources.Screens.LastNameField()) }, result.Errors.Select(e => e.ErrorMessage));
        }

        [Fact]
        public void HelpOnTheLoginPageAloneBringsBackEveryIntroPage()
        {
            using var app = new WelcomeStart();
            WelcomePage welcome = null;
            WelcomeStart.Do(() => welcome = new WelcomePage(new WelcomeViewModel(null, true)));
            var loginPage = (IntroItemViewModel)welcome.Children.Single().BindingContext;
            Assert.True(loginPage.ShowHelp);

            WelcomeStart.Do(() => loginPage.HelpCommand.Execute(null));

            Assert.Equal(5, welcome.Children.Count);
            Assert.IsType<IntroWithLoginPage>(welcome.Children.Last());
            Assert.False(loginPage.ShowHelp);
        }
    }
}
