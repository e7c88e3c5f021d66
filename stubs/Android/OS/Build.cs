// Stand-in for Mono.Android's Android.OS.Build, Build.VERSION, BuildVersionCodes and Process: the device the
// host plays (a Lollipop-or-later phone) and the app's process.
using System;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        JellyBeanMr2 = 18,
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
    }

    public partial class Build : Java.Lang.Object
    {
        public static string Manufacturer { get; set; } = "Android";
        public static string Model { get; set; } = "Host";

        public partial class VERSION : Java.Lang.Object
        {
            public static string Release { get; set; } = "6.0";
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.M;
        }
    }

    public partial class Process : Java.Lang.Object
    {
        /// <summary>The host's exit, called with the process's own id; the launcher sets what it does.</summary>
        public static Action<int> Killed { get; set; } = pid => Environment.Exit(0);

        public static int MyPid() => Environment.ProcessId;

        public static void KillProcess(int pid) => Killed(pid);
    }
}
