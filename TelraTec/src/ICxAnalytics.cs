/*
 * Contract for tracking screens and category/action/label events under a set app name and
 * identifier.
 */
namespace TelraTec
{
	public interface ICxAnalytics
	{
		string TrackingAppName { get; set; }

		string TrackingIdentifier { get; set; }

		void TrackEvent(string category, string action, string label);

		void TrackScreen(string screenName);
	}
}
