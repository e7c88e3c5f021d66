/*
 * Contract for Twitter sign-in configured by consumer key, secret and callback URI, plus device
 * account listing and profile display.
 */
using System;
using System.Collections.Generic;

namespace TelraTec
{
	public interface ICxTwitter
	{
		Uri CallbackUri { get; set; }

		string ConsumerKey { get; set; }

		string ConsumerSecret { get; set; }

		UserInterface<T> Authenticate<T>(Action<bool, CxTwitterAccount> completed) where T : new();

		List<CxTwitterAccount> GetDeviceAccounts();

		void ShowProfile(string profileName);
	}
}
