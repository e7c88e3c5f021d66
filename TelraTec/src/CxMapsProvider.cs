namespace TelraTec
{
	/// <summary>
	/// Specifies a maps provider.
	/// </summary>
	public enum CxMapsProvider
	{
		/// <summary>
		/// Apple Maps
		/// </summary>
		AppleMaps = 0,
		/// <summary>
		/// Google Maps
		/// </summary>
		GoogleMaps = 1,
	}
}
