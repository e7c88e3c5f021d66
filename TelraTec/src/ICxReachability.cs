/*
 * Contract for network reachability: a read-only and a manually settable status, a change event
 * and a per-host check.
 */
namespace TelraTec
{
	public interface ICxReachability
	{
		event System.EventHandler ReachabilityChanged;

		string HostName { get; set; }

		CxReachabilityNetworkStatus ManualNetworkStatus { get; set; }

		CxReachabilityNetworkStatus NetworkStatus { get; }

		bool IsHostReachable(string host);
	}
}
