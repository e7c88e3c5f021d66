namespace TelraTec
{
	/// <summary>
	/// Specifies the network reachability status.
	/// </summary>
	public enum CxReachabilityNetworkStatus
	{
		/// <summary>
		/// Not set.
		/// </summary>
		NotSet = 0,
		/// <summary>
		/// Network is not reachable.
		/// </summary>
		NotReachable = 1,
		/// <summary>
		/// Network is reachable on the carrier data network.
		/// </summary>
		ReachableViaCarrierDataNetwork = 2,
		/// <summary>
		/// Network is reacable on a WiFi network.
		/// </summary>
		ReachableViaWiFiNetwork = 3,
	}
}
