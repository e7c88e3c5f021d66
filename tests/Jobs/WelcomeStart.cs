using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Host;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Services;
using Ixdetec.Client.ClientService.ViewModels.Welcome;
using Ixdetec.Client.ClientService.Views.Welcome;
using Ixdetec.Client.NativeImplementation;
using Ixdetec.Server;
using TelraTec.Client;
using TelraTec.Client.DI;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Ixdetec.Tests.Jobs
{
    /// <summary>
    /// The app started as SplashActivity.OnCreate starts it after the licence line (Forms, toasts, message box,
    /// progress indicator, LoadApplication(new IxdetecApp())), against the backend replacement in this process,
    /// with an empty data folder: SplashPage goes on to WelcomePage.
    /// </summary>
    internal sealed class WelcomeStart : FormsApplicationActivity, IDisposable
    {
        public readonly BackendServer Server = new BackendServer();

        public WelcomeStart()
        {
            AndroidHost.Start();
            typeof(IxdetecService).GetField("CachedSetting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", Server.Start(0));
            System.Environment.SetEnvironmentVariable(CxFileStorage.DataDirectoryVariable, Path.Combine(Path.GetTempPath(), "ixdetec-welcome-" + Guid.NewGuid().ToString("N")));
            Client.ClientService.Resources.CurrentLanguageId = "en";
            AndroidHost.MainLoop.BeginInvoke(() =>
            {
                Forms.Init(this, null);
                Plugin.Toasts.ToastNotificatorImplementation.Init(this, new Plugin.Toasts.DefaultToastLayoutRenderer(Utils.GetImage, Utils.SetBackGroundColor));
                CxApp.MessageBox = new CxMessageBox();
                CxApp.ProgressIndicator = new CxProgressIndicator();
                CxApp.MainActivity = this;
                LoadApplication(new IxdetecApp());
            });
            Welcome = WaitFor<WelcomePage>();
        }

        public WelcomePage Welcome { get; }

        /// <summary>The intro page that holds Log in and Sign up.</summary>
        public IntroItemViewModel LoginPage => (IntroItemViewModel)Welcome.Children.Last().BindingContext;

        public static INavigation Navigation => Application.Current.MainPage.Navigation;

        public static DataService Data => TinyIoCContainer.Current.Resolve<DataService>();

        /// <summary>Runs the action on the main thread, then lets what it started go on for a while.</summary>
        public static void Do(Action action, int milliseconds = 300)
        {
            AndroidHost.MainLoop.Run(() => { action(); return Task.CompletedTask; });
            AndroidHost.MainLoop.Run(() => Task.Delay(milliseconds));
        }

        /// <summary>The page of this type on the navigation stack, waiting for it up to 20 s; null when none came.</summary>
        public static T WaitFor<T>(int seconds = 20) where T : Page
        {
            T found = null;
            AndroidHost.MainLoop.Run(async () =>
            {
                for (var until = DateTime.UtcNow.AddSeconds(seconds); found == null && DateTime.UtcNow < until; await Task.Delay(50))
                    found = (Application.Current?.MainPage as NavigationPage)?.Navigation.NavigationStack.OfType<T>().LastOrDefault();
            }, TimeSpan.FromSeconds(seconds + 5));
            return found;
        }

        public void RegisterOnServer(string email, string password) =>
            Server.Backend.Handle(new ServiceInterface.Register { Email = email, Password = password, User = new Ixdetec.Shared.Model.User { Firstname = "Ann", Lastname = "Smith" } }, new Call(Server.BaseUrl, "test"));

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("IXDETEC_SERVICE_URL", null);
            Server.Stop();
        }
    }
}
