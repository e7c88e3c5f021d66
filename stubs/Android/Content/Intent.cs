// Stand-in for Mono.Android's Android.Content.Intent, ActivityFlags and BroadcastReceiver. An intent keeps
// its action, data, extras and flags; the activity class it names is kept in ActivityType for the host.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    /// <summary>
    /// An intent made for an activity class keeps only that class. The others keep the action and
    /// URI they are given. Each flag and extra call returns the same intent, so calls chain.
    /// </summary>
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 67108864,
        SingleTop = 536870912,
        NewTask = 268435456,
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// The context is ignored here, whereas Android takes the package name from it to form the
        /// intent's component.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            ActivityType = type;
        }

        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string DataString => Data?.ToString();

        /// <summary>Null until an extra is put, as on Android.</summary>
        public Bundle Extras { get; private set; }

        public ActivityFlags Flags { get; set; }

        /// <summary>The activity class the intent names (its component), or null.</summary>
        public Type ActivityType { get; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            (Extras ?? (Extras = new Bundle())).PutString(name, value);
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            (Extras ?? (Extras = new Bundle())).PutParcelable(name, value);
            return this;
        }
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void OnReceive(Context context, Intent intent);
    }
}
