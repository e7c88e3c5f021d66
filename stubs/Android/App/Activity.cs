// Stand-in for Mono.Android's Android.App.Activity and the Result enum: an activity the launcher creates and
// whose OnCreate it calls, as Android would; the host calls its OnPause / OnResume / OnNewIntent as the app
// goes to the background and back. StartActivity records the intent (AndroidHost.StartedActivities);
// Finish marks it finished and ends it (AndroidHost.Running).
using System;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    public partial class Activity : ContextThemeWrapper
    {
        private View _contentView;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The intent that started the activity; the launcher sets it before OnCreate.</summary>
        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        /// <summary>Runs OnCreate, as Android does when it starts the activity.</summary>
        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        /// <summary>Runs OnPause, as Android does when the activity leaves the front.</summary>
        public void PerformPause() => OnPause();

        /// <summary>Runs OnResume, as Android does when the activity comes back to the front.</summary>
        public void PerformResume() => OnResume();

        /// <summary>Runs OnNewIntent, as Android does when an intent reaches the running activity.</summary>
        public void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        public virtual void Finish()
        {
            IsFinishing = true;
            AndroidHost.Running.Remove(this);
        }

        public virtual void SetContentView(int layoutResID)
        {
            _contentView = LayoutInflater.Inflate(layoutResID, null, false);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return _contentView?.FindViewById<T>(id);
        }
    }
}
