namespace TelraTec
{
	/// <summary>
	/// Specifies the progress indicator types.
	/// </summary>
	public enum CxProgressIndicatorType
	{
		/// <summary>
		/// Indicates the default progress indicator type.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Indicates the informational progress indicator type.
		/// </summary>
		Info = 1,
		/// <summary>
		/// Indicates the warning progress indicator type.
		/// </summary>
		Warning = 2,
		/// <summary>
		/// Indicates the error progress indicator type.
		/// </summary>
		Error = 3,
		/// <summary>
		/// Indicates the loading progress indicator type, shown until dismissed.
		/// </summary>
		Loading = 4,
		/// <summary>
		/// Indicates the success progress indicator type.
		/// </summary>
		Success = 5,
	}
}
