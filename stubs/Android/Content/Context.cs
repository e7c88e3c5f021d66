// Stand-in for Mono.Android's Android.Content.Context, ContextWrapper and Android.Views.ContextThemeWrapper.
// Every context of the app process answers from the one host (Android.Host.AndroidHost): the package name,
// package manager, resources, content resolver, shared preferences and system services. StartActivity
// records the intent in AndroidHost.StartedActivities; an intent for a running SingleTask activity brings that
// activity back to the front (AndroidHost.BringToFront).
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.Net;
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// Every context shares one package manager, content resolver and notification manager held in
    /// static fields, and one table of named preferences guarded by a lock.
    /// </summary>
    public enum FileCreationMode
    {
        Private = 0,
    }

    public abstract partial class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        public const string ConnectivityService = "connectivity";

        private static readonly PackageManager HostPackageManager = new PackageManager();
        private static readonly ContentResolver HostContentResolver = new ContentResolver();
        private static readonly NotificationManager HostNotificationManager = new NotificationManager();

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual string PackageName => AndroidHost.PackageName;

        public virtual PackageManager PackageManager => HostPackageManager;

        public virtual Resources Resources => Resources.Host;

        public virtual ContentResolver ContentResolver => HostContentResolver;

        public virtual Context ApplicationContext => AndroidHost.Application;

        /// <summary>
        /// Only the notification and connectivity names give a service here, and any other name
        /// gives null, unlike Android, which also returns managers for names such as alarm or
        /// window.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case NotificationService:
                    return HostNotificationManager;
                case ConnectivityService:
                    return new ConnectivityManager();
                default:
                    return null;
            }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (AndroidHost.Preferences)
            {
                if (!AndroidHost.Preferences.TryGetValue(name, out var preferences))
                    AndroidHost.Preferences[name] = preferences = new SharedPreferences();
                return preferences;
            }
        }

        public virtual void StartActivity(Intent intent)
        {
            AndroidHost.StartedActivities.Add(intent);
            AndroidHost.BringToFront(intent);
        }
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Views
{
    public partial class ContextThemeWrapper : Android.Content.ContextWrapper
    {
        public ContextThemeWrapper()
        {
        }

        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
