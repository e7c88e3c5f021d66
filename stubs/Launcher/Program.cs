// The launcher: plays Android's part in starting the app, and no more. It gives the Android stand-in the app's
// identity, creates the MainLauncher activity (Ixdetec.Client.Android's SplashActivity) and calls its OnCreate on the main thread
// as Android would, prints each page as it becomes current, and runs until the app quits or Ctrl+C.
// SplashActivity.OnCreate registers a ServiceStack licence with a placeholder key, which ServiceStack refuses;
// the launcher reports that refusal and exits (the tests begin behind it: tests/Start).
using System;
using Android.Host;
using ServiceStack;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Ixdetec.Launcher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            HostOptions options;
            try
            {
                options = HostOptions.Parse(args);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message + "\n" + HostOptions.Usage);
                return 2;
            }

            AppHost.Start(options);
            Console.WriteLine("Android host: package " + options.PackageName + ", label " + options.Label
                + ", version " + options.VersionName + ", android_id " + options.AndroidId);
            FormsApplicationActivity.PageShown += (sender, page) => Console.WriteLine("page: " + Describe(page));
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                AndroidHost.MainLoop.Quit();
            };

            var intent = AppHost.LaunchIntent();
            Console.WriteLine("starting " + intent.ActivityType.FullName + " (MainLauncher): OnCreate");
            AndroidHost.MainLoop.BeginInvoke(() => AndroidHost.Launch(intent));
            try
            {
                AndroidHost.MainLoop.Run();
            }
            catch (LicenseException e)
            {
                Console.Error.WriteLine("The app did not start: SplashActivity.OnCreate registers a ServiceStack licence "
                    + "(LicenseUtils.RegisterLicense with the placeholder \"YOUR_SERVICESTACK_LICENSE_KEY\") and ServiceStack "
                    + "refused it: " + e.Message);
                Console.Error.WriteLine("Nothing here passes that check; the app's start is run behind it by the tests "
                    + "(tests/Start).");
                return 1;
            }
            Console.WriteLine(AppHost.ProcessKilled ? "the app ended its process" : "stopped");
            return 0;
        }

        /// <summary>The page's type, after the page holding it (a carousel's current child as "Carousel > Child").</summary>
        private static string Describe(Page page)
        {
            var name = page.GetType().FullName;
            return page.Parent is Page container && !(container is NavigationPage) ? Describe(container) + " > " + name : name;
        }
    }
}
