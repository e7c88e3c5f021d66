namespace TelraTec
{
	/// <summary>
	/// Specifies the available input types for captions.
	/// </summary>
	public enum CxMessageBoxInputType
	{
		/// <summary>
		/// Text
		/// </summary>
		Text = 0,
		/// <summary>
		/// Numeric
		/// </summary>
		Numeric = 1,
	}
}
