// Stand-in for Mono.Android's Android.App.Notification, Notification.Builder, NotificationManager and
// PendingIntent: a notification posted through Notify is recorded in AndroidHost.Notifications.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Runtime;

namespace Android.App
{
    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1,
    }

    public enum NotificationPriority
    {
        Min = -2,
        Low = -1,
        Default = 0,
        High = 1,
        Max = 2,
    }

    [Flags]
    public enum NotificationFlags
    {
        AutoCancel = 16,
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728,
    }

    public sealed partial class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Intent intent)
        {
            Intent = intent;
        }

        /// <summary>The activity intent that opening the notification starts.</summary>
        public Intent Intent { get; }

        /// <summary>
        /// Context, request code and flags are ignored, and every call makes a new PendingIntent;
        /// on Android, UpdateCurrent with a matching intent keeps the existing one and replaces its
        /// extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
        }
    }

    public partial class Notification : Java.Lang.Object
    {
        public Notification()
        {
        }

        protected Notification(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public NotificationFlags Flags { get; set; }

        public int Id { get; internal set; }
        public bool Cancelled { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public int SmallIcon { get; internal set; }
        public int Priority { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public List<KeyValuePair<string, PendingIntent>> Actions { get; } = new List<KeyValuePair<string, PendingIntent>>();

        public partial class Builder : Java.Lang.Object
        {
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            private readonly Notification _notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetContentTitle(string title) { _notification.Title = title; return this; }
            public Builder SetContentText(string text) { _notification.Text = text; return this; }
            /// <summary>
            /// Drops the defaults, where Android records them for sound, vibration and lights.
            /// </summary>
            public Builder SetDefaults(NotificationDefaults defaults) => this;
            public Builder SetPriority(int priority) { _notification.Priority = priority; return this; }
            public Builder SetSmallIcon(int icon) { _notification.SmallIcon = icon; return this; }

            public Builder SetAutoCancel(bool autoCancel)
            {
                _notification.Flags = autoCancel ? _notification.Flags | NotificationFlags.AutoCancel : _notification.Flags & ~NotificationFlags.AutoCancel;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }

            public Builder AddAction(int icon, string title, PendingIntent intent)
            {
                _notification.Actions.Add(new KeyValuePair<string, PendingIntent>(title, intent));
                return this;
            }

            public Notification Build() => _notification;
        }
    }

    public partial class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager()
        {
        }

        protected NotificationManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Adds the notification every time, even for an id already posted; Android replaces a
        /// notification already showing with the same id.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            notification.Id = id;
            AndroidHost.Notifications.Add(notification);
        }

        public void CancelAll()
        {
            foreach (var notification in AndroidHost.Notifications)
                notification.Cancelled = true;
        }
    }
}
