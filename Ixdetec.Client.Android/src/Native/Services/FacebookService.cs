/*
 * Adapts the Facebook SDK session to IFacebookService. Login opens the active session with
 * permissions taken from a comma-separated string, and the static Activity and StatusCallback,
 * which are set elsewhere, carry the login result back. OnLoginCompleted raises LoginCompleted,
 * and the token and error values are plain stored fields.
 */
using System;
using Ixdetec.Client.ClientService.Platform;
using Xamarin.Facebook;
using Android.Content;
using Android.OS;
using Android.App;
using Xamarin.Forms;
using TelraTec.Client;
using Android.Util;
using Android.Net;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.FacebookService))]
namespace Ixdetec.Client.Native.Services
{
	public class FacebookService : IFacebookService
	{
		public FacebookService()
		{
		}

		#region IFacebookService implementation

		public void CloseAndClearTokenInformation ()
		{
            // Guards against the case where no session was ever opened.
            if (Xamarin.Facebook.Session.ActiveSession != null)
            {
                Xamarin.Facebook.Session.ActiveSession.CloseAndClearTokenInformation();
            } 
		}

		public void HandleDidBecomeActive ()
		{
		}

		public bool HandleOpenURL (System.Uri uri)
		{
			// Reports every URL as handled.
			return true;
		}

		public void Login ()
		{
			// FacebookPermissions must be set first, because a null value makes Split throw;
			// "email,public_profile" gives two permissions.
			var permissions = FacebookPermissions.Split(',');
            // The SDK reads the app id from its global Settings, so the id is set before the
            // session is opened.
            Settings.ApplicationId = CxApp.Facebook.ApplicationIdentifier;

			// Start the login process for user. The user will be taken to Facebook website for authorizing
			// our app to access their information by the given permissions. Once the user accepts, the Facebook 
			// website will redirect the user to return to our app.
			Xamarin.Facebook.Session.OpenActiveSession(Activity, true, permissions, StatusCallback);
		}

		public string AccessToken {
			get {
				return _accessToken;
			}
			set {
				_accessToken = value;
			}
		}

		public string DefaultAppID {
			set {
			}
		}

		public string DefaultDisplayName {
			set {
			}
		}

		public int ErrorCode {
			get {
				return _errorCode;
			}
			set {
				_errorCode = value;
			}
		}

		public string ErrorMessage {
			get {
				return _errorMessage;
			}
			set {
				_errorMessage = value;
			}
		}

		public string FacebookPermissions {
			get;
			set;
		}

		public string SdkVersion {
			get {
				return Settings.SdkVersion;
			}
		}

		public void OnLoginCompleted()
		{
			if (LoginCompleted != null)
				LoginCompleted (this, EventArgs.Empty);
		}

		#endregion

		private string _accessToken;
		private int _errorCode;
		private string _errorMessage;

		/// <summary>
		/// Shared by all instances; Login passes whatever these hold at the moment it is called.
		/// </summary>
		internal static Activity Activity { get; set; }

		internal static Xamarin.Facebook.Session.IStatusCallback StatusCallback { get; set; }

		public event EventHandler LoginCompleted;
	}
}
