/*
 * Contract for Facebook sign-in, device account listing and profile display; Authenticate reports
 * a flag and the account through its callback.
 */
using System;
using System.Collections.Generic;

namespace TelraTec
{
	public interface ICxFacebook
	{
		string ApplicationIdentifier { get; set; }

		UserInterface<T> Authenticate<T>(Action<bool, CxFacebookAccount> completed) where T : new();

		List<CxFacebookAccount> GetDeviceAccounts();

		void ShowProfile(string profileName);
	}
}
