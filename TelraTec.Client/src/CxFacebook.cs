#region Using Directives

using System;
using System.Collections.Generic;

using TelraTec;

#endregion

namespace TelraTec.Client
{
	public class CxFacebook : ICxFacebook
	{
		const string WEB_PROFILE_URL = "https://www.facebook.com/{0}";

		/// <summary>
		/// Authentication through a provided UI is not supported on this platform.
		/// </summary>
		/// <param name="completed">Action performed when completed..</param>
		/// <typeparam name="T">The type of authenication UI.</typeparam>
		public UserInterface<T> Authenticate<T>( Action<bool, CxFacebookAccount> completed ) where T : new()
		{
			// Always throws, so the completion callback is never invoked.
			throw new NotSupportedException();
		}

		public List<CxFacebookAccount> GetDeviceAccounts()
		{
			// A new empty list on every call.
			return new List<CxFacebookAccount>();
		}

		public void ShowProfile( string profileName )
		{
			// The name goes into the URL path without escaping; a null name yields the bare site
			// address.
			CxBrowser.Open( string.Format( WEB_PROFILE_URL, profileName ) );
		}

		public string ApplicationIdentifier { get; set; }
	}
}
