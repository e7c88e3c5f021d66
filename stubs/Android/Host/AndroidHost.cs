// The host side of the Android stand-in: what Android itself would hold for the app process. The launcher
// and the tests set it up through Start (package name, label, version name, android_id), run its main loop,
// take the app to the background and back (PressHome, TapAppIcon), and read back what the app showed or sent
// (dialogs, started activities, notifications, HUD, toasts, content inserts, GCM registrations).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;

// The tests set up devices the host's public calls don't make (a radio the device lacks).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Ixdetec.Tests")]

namespace Android.Host
{
    public static partial class AndroidHost
    {
        public const string DefaultPackageName = "com.ixdetec.client.dev";

        public static string PackageName { get; private set; }
        public static string Label { get; private set; }
        public static string VersionName { get; private set; }
        public static string AndroidId { get; private set; }

        public static Application Application { get; private set; }
        public static MainLoop MainLoop { get; private set; }

        public static List<AlertDialog> Dialogs { get; } = new List<AlertDialog>();
        public static List<Intent> StartedActivities { get; } = new List<Intent>();
        public static List<Notification> Notifications { get; } = new List<Notification>();
        public static List<string> Hud { get; } = new List<string>();
        public static List<string> Toasts { get; } = new List<string>();
        public static List<string[]> GcmRegistrations { get; } = new List<string[]>();

        /// <summary>The app's activities that run (created, not finished), the one in front last.</summary>
        public static List<Activity> Running { get; } = new List<Activity>();

        /// <summary>The content providers' rows by content URI, in insert order (ContentResolver.Insert).</summary>
        public static Dictionary<string, List<ContentValues>> Tables { get; } = new Dictionary<string, List<ContentValues>>();

        /// <summary>Content a content:// or file:// URI opens to (ContentResolver.OpenInputStream).</summary>
        public static Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        /// <summary>Views a layout id inflates to (LayoutInflater.Inflate, Activity.SetContentView).</summary>
        public static Dictionary<int, Func<Context, Views.View>> Layouts { get; } = new Dictionary<int, Func<Context, Views.View>>();

        internal static readonly Dictionary<string, SharedPreferences> Preferences = new Dictionary<string, SharedPreferences>();
        internal static readonly Dictionary<ConnectivityType, bool> Networks = new Dictionary<ConnectivityType, bool>();

        /// <summary>
        /// Puts a fresh host in place: the app's identity, an empty main loop, empty preferences, content and
        /// records, a phone screen, a Wi-Fi connection, no exception or page-shown handlers. Called once by the launcher, and by each test.
        /// </summary>
        public static void Start(string packageName = DefaultPackageName, string label = "Ixdetec",
            string versionName = "1.0", string androidId = "9774d56d682e549c")
        {
            PackageName = packageName;
            Label = label;
            VersionName = versionName;
            AndroidId = androidId;
            MainLoop = new MainLoop();
            Dialogs.Clear();
            StartedActivities.Clear();
            Notifications.Clear();
            Hud.Clear();
            Toasts.Clear();
            GcmRegistrations.Clear();
            Running.Clear();
            Tables.Clear();
            Files.Clear();
            Layouts.Clear();
            Preferences.Clear();
            Networks.Clear();
            Networks[ConnectivityType.Wifi] = true;
            Networks[ConnectivityType.Mobile] = false;
            Content.Res.Resources.Host = new Content.Res.Resources();
            Runtime.AndroidEnvironment.Reset();
            Xamarin.Forms.Platform.Android.FormsApplicationActivity.Reset();
            Application = new Application();
        }

        /// <summary>The dialog shown last and not yet dismissed, or null.</summary>
        public static AlertDialog OpenDialog => Dialogs.LastOrDefault(d => d.IsShowing);

        /// <summary>Presses the button with this text on the open dialog, as a user would.</summary>
        public static void PressDialogButton(string text)
        {
            var dialog = OpenDialog ?? throw new InvalidOperationException("No dialog is shown.");
            dialog.Press(text);
        }

        /// <summary>
        /// Connects or disconnects a network and sends the connectivity broadcast for it, as Android does when
        /// a network changes; when the lost network leaves another connected, a second broadcast reports the
        /// failover to it.
        /// </summary>
        public static void SetNetwork(ConnectivityType type, bool connected)
        {
            Networks[type] = connected;
            SendConnectivityBroadcast(new NetworkInfo(type, connected));
            var active = new ConnectivityManager().ActiveNetworkInfo;
            if (!connected && active != null)
                SendConnectivityBroadcast(active);
        }

        private static void SendConnectivityBroadcast(NetworkInfo network)
        {
            var intent = new Intent(ConnectivityManager.ConnectivityAction);
            intent.PutExtra(ConnectivityManager.ExtraNetworkInfo, network);
            SendBroadcast(intent);
        }

        /// <summary>
        /// Delivers a broadcast to every receiver class in the loaded assemblies whose [IntentFilter] names
        /// the intent's action, each a new instance, as Android does for manifest receivers.
        /// </summary>
        public static void SendBroadcast(Intent intent)
        {
            foreach (var type in AppAssemblies().SelectMany(LoadableTypes))
            {
                if (type.IsAbstract || !typeof(BroadcastReceiver).IsAssignableFrom(type))
                    continue;
                var filters = type.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>();
                if (!filters.Any(f => f.Actions.Contains(intent.Action)))
                    continue;
                var receiver = (BroadcastReceiver)Activator.CreateInstance(type);
                receiver.OnReceive(Application, intent);
            }
        }

        /// <summary>The activity class marked [Activity(MainLauncher = true)] in the loaded app assemblies.</summary>
        public static Type FindMainLauncher()
        {
            return AppAssemblies().SelectMany(LoadableTypes).FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher));
        }

        /// <summary>
        /// Starts an activity as Android does: a new instance of the class the intent names gets the intent
        /// and its OnCreate runs; a running SingleTask activity of that class is brought back to the front
        /// instead (call it on the main loop).
        /// </summary>
        public static Activity Launch(Intent intent)
        {
            var running = BringToFront(intent);
            if (running != null)
                return running;
            var activity = (Activity)Activator.CreateInstance(intent.ActivityType);
            activity.Intent = intent;
            Running.Add(activity);
            activity.PerformCreate(null);
            return activity;
        }

        /// <summary>
        /// When the intent names a SingleTask activity class of which one runs, brings that one to the front
        /// as Android does: its OnNewIntent, then its OnResume. Gives it, or null when none runs.
        /// </summary>
        public static Activity BringToFront(Intent intent)
        {
            var running = intent.ActivityType == null ? null : Running.FirstOrDefault(intent.ActivityType.IsInstanceOfType);
            if (running == null || !intent.ActivityType.GetCustomAttributes(typeof(ActivityAttribute), true).Cast<ActivityAttribute>().Any(a => a.LaunchMode == LaunchMode.SingleTask))
                return null;
            Running.Remove(running);
            Running.Add(running);
            running.PerformNewIntent(intent);
            running.PerformResume();
            return running;
        }

        /// <summary>The user presses Home: the activity in front pauses (OnPause), the app is in the background.</summary>
        public static void PressHome() => Running.Last().PerformPause();

        /// <summary>The user taps the app's icon: the app comes back as it was left, the activity in front resumes (OnResume).</summary>
        public static void TapAppIcon() => Running.Last().PerformResume();

        /// <summary>This assembly and the loaded assemblies built against it.</summary>
        internal static IEnumerable<System.Reflection.Assembly> AppAssemblies()
        {
            var self = typeof(AndroidHost).Assembly;
            return AppDomain.CurrentDomain.GetAssemblies().Where(a => a == self
                || (!a.IsDynamic && a.GetReferencedAssemblies().Any(n => n.Name == self.GetName().Name)));
        }

        private static IEnumerable<Type> LoadableTypes(System.Reflection.Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }
}
