// Stand-in for what Android does when it starts the app: the package's identity given to the Android stand-in,
// the activity the package's manifest marks MainLauncher and the intent it is launched with. Shared by the
// launcher (Program) and by the tests that start the app behind the licence check (tests/Start).
using System;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Host;

namespace Ixdetec.Launcher
{
    /// <summary>The identity the host gives the app: option, else environment variable, else default.</summary>
    public sealed class HostOptions
    {
        public string PackageName { get; set; } = AndroidHost.DefaultPackageName;
        public string Label { get; set; } = "Ixdetec";
        public string VersionName { get; set; } = "1.0";
        public string AndroidId { get; set; } = "9774d56d682e549c";

        public const string Usage = "options: --package NAME (IXDETEC_PACKAGE, default com.ixdetec.client.dev), "
            + "--label TEXT (IXDETEC_LABEL), --version NAME (IXDETEC_VERSION), --android-id ID (IXDETEC_ANDROID_ID)";

        /// <summary>Reads the options; throws ArgumentException on one it does not know or one without its value.</summary>
        public static HostOptions Parse(string[] args)
        {
            var options = new HostOptions();
            options.PackageName = Environment.GetEnvironmentVariable("IXDETEC_PACKAGE") ?? options.PackageName;
            options.Label = Environment.GetEnvironmentVariable("IXDETEC_LABEL") ?? options.Label;
            options.VersionName = Environment.GetEnvironmentVariable("IXDETEC_VERSION") ?? options.VersionName;
            options.AndroidId = Environment.GetEnvironmentVariable("IXDETEC_ANDROID_ID") ?? options.AndroidId;
            for (var i = 0; i < args.Length; i += 2)
            {
                if (i + 1 >= args.Length)
                    throw new ArgumentException(args[i] + " needs a value");
                var value = args[i + 1];
                switch (args[i])
                {
                    case "--package": options.PackageName = value; break;
                    case "--label": options.Label = value; break;
                    case "--version": options.VersionName = value; break;
                    case "--android-id": options.AndroidId = value; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return options;
        }
    }

    public static class AppHost
    {
        /// <summary>The app's package: the Android head's assembly.</summary>
        public const string AppPackage = "Ixdetec.Client.Android";

        /// <summary>Set when the app ended its process (Process.KillProcess).</summary>
        public static bool ProcessKilled { get; private set; }

        /// <summary>
        /// Puts the host in place for the app: its identity, a fresh main loop and state. When the app kills
        /// its own process, the host ends the main loop (and with it the launcher).
        /// </summary>
        public static void Start(HostOptions options)
        {
            AndroidHost.Start(options.PackageName, options.Label, options.VersionName, options.AndroidId);
            ProcessKilled = false;
            Android.OS.Process.Killed = pid =>
            {
                ProcessKilled = true;
                AndroidHost.MainLoop.Quit();
            };
        }

        /// <summary>
        /// The intent Android's home screen starts the app with: MAIN, naming the activity the package's manifest
        /// marks MainLauncher ([Activity(MainLauncher = true)] in the installed package, the Android head).
        /// </summary>
        public static Intent LaunchIntent()
        {
            Assembly.Load(AppPackage);
            return new Intent(AndroidHost.Application, AndroidHost.FindMainLauncher()).SetAction("android.intent.action.MAIN");
        }
    }
}
