/*
 * Static app-wide hub that holds shared launch, notification and link state and routes platform
 * lifecycle events to the service layer. StartupTask must finish first: until Register.Init
 * succeeds, push tokens are only stored, and remote notifications that arrive before start are
 * recorded through SetHandleRemoteNotifications. Incoming URLs go through OpenUrl, which publishes
 * ixdetec add links as a changeset and passes other schemes to Facebook. Version checks compare
 * the running version with server settings and may prompt the user to update from the platform
 * store.
 */
using Ixdetec.Client.ClientService.Model;
using static Ixdetec.Client.ClientService.Platform.PlatformImplementation;
using static Ixdetec.Client.ClientService.Resources;
using Ixdetec.Client.ClientService.Services;
using static Ixdetec.Client.ClientService.Style.Analytics;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using TelraTec.Client;
using PhoneNumbers;
using System.Linq;

namespace Ixdetec.Client.ClientService
{
	public static class App
	{
        public class MessageHubClass
        {
        }

	    public static MessageHubClass MessageHub = new MessageHubClass();

        /// <summary>
        /// Running total shown on the app icon badge. Only UpdateApplicationBadge changes it, and
        /// Activated resets it to zero.
        /// </summary>
        private static int _notificationCount = 0;
        public static IxdetecService IxdetecService { get; set; }
        public static bool IsAwake { get; set; }
        public static bool IsStarted { get; set; }
        public static bool IsViewLoaded { get; set; }

        public static string ActionIdentifierForRemoteNotifications { get; set; }
        public static Guid? ActivityIdForRemoteNotifications { get; set; }

        public static string ActionIdentifierRemoteNotifications { get; set; }

        /// <summary>
        /// Filled either by the background task started in StartupTask or lazily by the
        /// PhoneNumberUtil getter, whichever runs first.
        /// </summary>
        static PhoneNumberUtil _phoneNumberUtil = null;

        public static string AppLink { get; set; }

        public static Environment Environment
        {
            get
            {
                // The bundle identifier selects the environment. Any identifier not listed throws,
                // so a new build identifier must be added here.
                switch (CxApp.Identifier)
                {
                    case "com.ixdetec.client":
                    case "com.ixdetec.android":
                    case "com.ixdetec.client.forms":
                        return Environment.Production;
                    case "com.ixdetec.client.dev":
                    case "com.ixdetec.client.forms.dev":
                        return Environment.Development;
                    case "com.ixdetec.client.sta":
                    case "com.ixdetec.client.forms.sta":
                        return Environment.Staging;
                    default:
                        throw new Exception("INVALID BUNDLEID");
                }
            }
        }
        public static bool HandleRemoteNotifications { get; set; }

        public static void CheckAppLink()
        {
            // AppLink is cleared before OpenUrl runs, so a stored link is handled at most once. A
            // malformed link makes the Uri constructor throw.
            if (!string.IsNullOrEmpty(AppLink))
            {
                var uri = new Uri(AppLink);
                AppLink = null;
                OpenUrl(uri);
            }
        }
        public static void Activated()
        {
            if (CxApp.Facebook.ApplicationIdentifier != null)
            {
                FacebookService.HandleDidBecomeActive();
            }
            // Becoming active clears the badge: reset is true, so the count of 0 is ignored and
            // the total becomes zero.
            UpdateApplicationBadge(0, true);
        }

        public static void WillEnterForeground()
        {
            Ixdetec.Client.ClientService.MessengerHub.AppBecomeActive.Publish(typeof(App));
        }
        
	    public static bool CheckForNewVersionAvailable()
	    {
            // True when the running version is equal to or newer than the server's current client
            // version. In that case no prompt is shown.
            var isUpToDate = CompareVersionNumbers(CxApp.Version, IxdetecService.Settings.CurrentClientVersion);
	        if (isUpToDate)
	        {
	            return true;
	        }

            // The server code picks the prompt: 0 shows nothing, 1 shows an optional Yes/No
            // prompt, and 2 shows a forced OK prompt. Any other value also shows nothing. The
            // method returns false whenever the app is behind, whether or not a prompt appeared.
            switch (IxdetecService.Settings.ClientVersionCode)
	        {
                case 0:
                    break;
                case 1:
                    ShowNewClientAvailableMessageBox(IxdetecService.Settings.CurrentClientVersion, false);
                    break;
                case 2:
                    ShowNewClientAvailableMessageBox(IxdetecService.Settings.CurrentClientVersion, true);
                    break;
	        }
            return false;
	    }
	    public static async void ShowNewClientAvailableMessageBox(string currentVersion, bool force)
	    {
            var message = force ? Messages.ClientUpdateAvailableForce() : Messages.ClientUpdateAvailable();

            // A forced update offers only OK, which always opens the store. Otherwise the store
            // opens only if the user chooses Yes.
            if (force)
            {
                ShowOKMessageBox("ixdetec", message, OpenAppstore);
            }
            else
            {
                ShowOKCancelMessageBox("ixdetec", message, OpenAppstore);
            }
	    }

        static void OpenAppstore()
        {
            string url = null;
            // Platforms other than Android and iOS leave url null, so nothing is opened.
            switch (CxApp.DeviceInfo.Platform)
            {
                default:
                    break;
                case TelraTec.CxDevicePlatformType.Android:
                    url = Urls.GoogleIxdetecAppStore();
                    break;
                case TelraTec.CxDevicePlatformType.iOS:
                    url = Urls.iTunesIxdetecAppStore();
                    break;
            }
            if (!string.IsNullOrEmpty(url))
            {
                CxApp.Log.Debug("Redirecting to: " + url);
                CxApp.Browser.OpenUrl(url);
            }
        }

	    /// <summary>
	    /// Returns true when versionA is greater than or equal to versionB. Missing parts count as
	    /// zero, so "1.2" against "1.2.0" compares equal and returns true. Parts are compared as
	    /// integers, so "1.2" against "1.10" stops at 2 &lt; 10 and returns false. A part that is
	    /// not a number makes int.Parse throw.
	    /// </summary>
	    private static bool CompareVersionNumbers(string versionA, string versionB)
	    {
            var listA = versionA.Split('.').ToList();
            var listB = versionB.Split('.').ToList();
            while (listA.Count < listB.Count)
            {
                listA.Add("0");
            }
            while (listB.Count < listA.Count)
            {
                listB.Add("0");
            }
            for (var i = 0; i < listA.Count; i++)
            {
                if (int.Parse(listA[i]) > int.Parse(listB[i]))
                {
                    return true;
                }
                if (int.Parse(listB[i]) > int.Parse(listA[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsLoading { get; set; }

        /// <summary>
        /// Stores a notification that arrived before the app started, so it can be handled once the
        /// app is awake.
        /// </summary>
        public static void SetHandleRemoteNotifications(Guid notificationId, string actionIdentifier)
        {
            HandleRemoteNotifications = true;
            ActivityIdForRemoteNotifications = notificationId;
            ActionIdentifierRemoteNotifications = actionIdentifier;
        }

        /// <summary>
        /// With an activity id: if the app is awake, the pending notification state is cleared, and
        /// a sync runs first when no cached activity has that id (this includes an empty cache).
        /// The detail is then shown on the main thread. If the app is started but not awake, only
        /// revisions are refreshed. If it is not started, the notification is stored for later.
        /// Without an id, revisions are refreshed only when the app is started.
        /// </summary>
        public static async Task LaunchForNotifications(Guid? activityId, string actionIdentifier, bool withPopup = false)
        {
            if (activityId.HasValue)
            {
                if (IsAwake)
                {
                    App.IxdetecService.TrackEvent(Categories.System, Actions.Navigate, Labels.PushNotification);
                    App.HandleRemoteNotifications = false;
                    App.ActivityIdForRemoteNotifications = null;
                    App.ActionIdentifierRemoteNotifications = null;
                    var activityMissing = App.IxdetecService.CachedActivities().All(a => activityId == null || a.Id != activityId);
                    if (activityMissing)
                    {
                        await IxdetecService.SyncForNotifications();
                    }
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        App.IxdetecService.ShowNotificationDetail(activityId.Value, actionIdentifier, withPopup);
                    });
                }
                else
                {
                    if (IsStarted)
                    {
                        App.IxdetecService.GetAndCheckRevisions();
                    }
                    else
                    {
                        App.SetHandleRemoteNotifications(activityId.Value, actionIdentifier);
                    }
                }
            }
            else
            {
                if (IsStarted)
                {
                    App.IxdetecService.GetAndCheckRevisions();
                }
            }
        }

        public static bool OpenUrl(Uri uri)
        {
            // Any ixdetec scheme URL is claimed and returns true even if the host is not "add" or
            // the query yields no changeset; only other schemes go on to Facebook.
            if (uri != null && uri.Scheme.ToLower() == "ixdetec")
            {
                if (uri.Host.ToLower() == "add")
                {
                    if (!string.IsNullOrEmpty(uri.Query))
                    {
                        var changeset = Model.Ixdetec.CreateFromUrl(uri.Query);
                        if (changeset != null)
                        {
                            Ixdetec.Client.ClientService.MessengerHub.CreateFromIxdetec.Publish(typeof(App), changeset);
                        }
                    }
                }
                return true;
            }
            return FacebookService.HandleOpenURL(uri);
        }

        /// <summary>
        /// Before StartupTask completes initialisation, the token is only kept in
        /// PushNotificationToken, and StartupTask passes it on afterwards.
        /// </summary>
        public static void RegisterPushNotificationToken(string token)
        {
            if (!InitPerformed)
            {
                PushNotificationToken = token;
                return;
            }
            App.IxdetecService.RegisterPushNotificationToken(token);
        }

        static bool InitPerformed { get; set; }
        public static string PushNotificationToken { get; set; }

        public static async Task<bool> StartupTask()
        {
            AnalyticsService.Init();

            // If registration fails, the method returns early and InitPerformed stays false, so
            // later tokens keep being stored instead of registered.
            var success = await Register.Init();
            if (!success)
            {
                return false;
            }
            // InitPerformed must be set before the stored token is replayed. Otherwise
            // RegisterPushNotificationToken would only store it again.
            App.InitPerformed = true;
            if (!string.IsNullOrEmpty(App.PushNotificationToken))
            {
                App.RegisterPushNotificationToken(App.PushNotificationToken);
            }
            ShareService.PostLogContent();
            // Creates the phone number utility on a background thread so later lookups are
            // quicker. The task is not awaited, and the PhoneNumberUtil getter creates the
            // instance itself if the task has not finished.
            Task<PhoneNumberUtil> phoneNumberUtilTask = Task.Factory.StartNew<PhoneNumberUtil>(
                () => _phoneNumberUtil = PhoneNumberUtil.GetInstance());
            return true;
        }

        public static async void ShowOKCancelMessageBox(string title, string message, Action okAction = null)
        {
                // Over the page shown: with Xamarin.Forms 5 a page never shown keeps its alert waiting.
                var result = await Application.Current.MainPage.DisplayAlert(title, message, Ixdetec.Client.ClientService.Resources.Screens.Yes(), Ixdetec.Client.ClientService.Resources.Screens.No());
                // okAction runs only when the user chooses Yes. Choosing No simply closes the
                // alert.
                if (result && okAction != null)
                {
                    okAction();
                }
        }

        public static async void ShowOKMessageBox(string title, string message, Action okAction = null)
        {
            // OK is the only button, so okAction always runs once the alert is dismissed.
            await Application.Current.MainPage.DisplayAlert(title, message, Ixdetec.Client.ClientService.Resources.Screens.OK());
            if (okAction != null)
            {
                okAction();
            }
        }
        /// <summary>
        /// Copies the Facebook identifiers from server settings, so App.IxdetecService and its
        /// settings must already be set before this runs.
        /// </summary>
        static void ConfigureFacebook()
        {
            FacebookService.DefaultAppID = App.IxdetecService.Settings.FacebookApplicationId;
            FacebookService.DefaultDisplayName = App.IxdetecService.Settings.FaceBookDisplayName;
            FacebookService.HandleDidBecomeActive();
            CxApp.Log.Debug(App.IxdetecService.Settings.FacebookApplicationId);
            CxApp.Log.Debug(FacebookService.SdkVersion);
        }

        public static PhoneNumberUtil PhoneNumberUtil
        {
            get
            {
                if (_phoneNumberUtil == null)
                {
                    _phoneNumberUtil = PhoneNumberUtil.GetInstance();
                }
                return _phoneNumberUtil;
            }
        }
        /// <summary>
        /// With reset the argument is ignored and the count becomes 0. Otherwise the argument is
        /// added: a count of 3 followed by a call with 2 shows 5 on the badge. The new total is
        /// pushed to the badge on every call.
        /// </summary>
        public static void UpdateApplicationBadge(int newNotifications, bool reset = false)
        {
            if (reset)
            {
                _notificationCount = 0;
            }
            else
            {
                _notificationCount += newNotifications;
            }
            ApplicationBadgeService.ApplicationIconBadgeNumber = _notificationCount;
        }
	}
}
