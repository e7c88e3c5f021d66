// Stand-in for Gcm.Client (Google Cloud Messaging for Xamarin.Android): Register records the sender ids in
// Android.Host.AndroidHost.GcmRegistrations; GCM's answers come as broadcasts the host sends
// (AndroidHost.SendBroadcast): REGISTRATION with "registration_id" (or "unregistered", "error") and
// RECEIVE with the message's extras. The receiver hands each to a new instance of its service, which calls
// OnRegistered, OnUnRegistered, OnError or OnMessage.
using System;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Runtime;

namespace Gcm.Client
{
    public static partial class Constants
    {
        public const string IntentFromGcmRegistrationCallback = "com.google.android.c2dm.intent.REGISTRATION";
        public const string IntentFromGcmMessage = "com.google.android.c2dm.intent.RECEIVE";
        public const string ExtraRegistrationId = "registration_id";
        public const string ExtraUnregistered = "unregistered";
        public const string ExtraError = "error";
    }

    public static partial class GcmClient
    {
        /// <summary>The host's device has Google Play services.</summary>
        public static void CheckDevice(Context context)
        {
        }

        /// <summary>The app's manifest is the one its attributes declare.</summary>
        public static void CheckManifest(Context context)
        {
        }

        public static void Register(Context context, params string[] senderIds)
        {
            lock (AndroidHost.GcmRegistrations)
                AndroidHost.GcmRegistrations.Add(senderIds);
        }
    }

    public abstract partial class GcmBroadcastReceiverBase<TService> : BroadcastReceiver where TService : GcmServiceBase
    {
        protected GcmBroadcastReceiverBase()
        {
        }

        protected GcmBroadcastReceiverBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnReceive(Context context, Intent intent)
        {
            var service = (TService)Activator.CreateInstance(typeof(TService));
            service.OnHandleIntent(context, intent);
        }
    }

    public abstract partial class GcmServiceBase : IntentService
    {
        protected GcmServiceBase(params string[] senderIds)
        {
            SenderIds = senderIds;
        }

        protected GcmServiceBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string[] SenderIds { get; }

        internal void OnHandleIntent(Context context, Intent intent)
        {
            if (intent.Action == Constants.IntentFromGcmRegistrationCallback)
            {
                var extras = intent.Extras;
                var error = extras?.GetString(Constants.ExtraError);
                var registrationId = extras?.GetString(Constants.ExtraRegistrationId);
                var unregistered = extras?.GetString(Constants.ExtraUnregistered);
                if (error != null)
                    OnError(context, error);
                else if (unregistered != null)
                    OnUnRegistered(context, unregistered);
                else if (registrationId != null)
                    OnRegistered(context, registrationId);
            }
            else if (intent.Action == Constants.IntentFromGcmMessage)
            {
                OnMessage(context, intent);
            }
        }

        protected abstract void OnError(Context context, string errorId);

        protected abstract void OnMessage(Context context, Intent intent);

        protected abstract void OnRegistered(Context context, string registrationId);

        protected abstract void OnUnRegistered(Context context, string registrationId);
    }
}
