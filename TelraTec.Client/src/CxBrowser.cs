using System;

using Android.App;
using Android.Content;

namespace TelraTec.Client
{
	public class CxBrowser : ICxBrowser
	{
		public void OpenUrl( string url )
		{
			CxBrowser.Open( url );
		}

		/// <summary>
		/// Open the specific URL using the device's browser.
		/// </summary>
		/// <param name="url">URL to open.</param>
		internal static void Open( string url )
		{
			// Failures, such as no app able to view the URI, are only logged; callers never see an
			// exception.
			try
			{
				Android.Net.Uri uri = Android.Net.Uri.Parse( url );
				Intent intent = new Intent( Intent.ActionView, uri );
				CxApp.MainActivity.StartActivity( intent );
			}
			catch( Exception e )
			{
				CxApp.Log.Error( e.ToString() );
			}
		}
	}
}
