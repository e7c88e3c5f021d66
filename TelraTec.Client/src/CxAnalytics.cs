/*
 * Stubs the analytics interface: each tracking call only writes its arguments to the app's error
 * log, and neither method reads the two stored properties.
 */
namespace TelraTec.Client
{
	public class CxAnalytics : ICxAnalytics
	{
		public string TrackingAppName { get; set; }
		public string TrackingIdentifier { get; set; }

		public void TrackEvent( string category, string action, string label )
		{
			CxApp.Log.Error( "Google Analytics NOT Implemeted - TrackEvent {0} {1} {2}", category, action, label );
		}

		public void TrackScreen( string screenName )
		{
			CxApp.Log.Error( "Google Analytics NOT Implemeted - TrackScreen {0}", screenName );
		}
	}
}
