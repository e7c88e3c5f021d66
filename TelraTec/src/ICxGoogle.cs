/*
 * Contract for Google sign-in, with client id, secret and redirect URI as settable configuration.
 */
using System;

namespace TelraTec
{
	public interface ICxGoogle
	{
		string ClientId { get; set; }

		string ClientSecret { get; set; }

		Uri RedirectUri { get; set; }

		UserInterface<T> Authenticate<T>(Action<bool, CxGoogleAccount> completed) where T : new();
	}
}
