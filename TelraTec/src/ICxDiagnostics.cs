/*
 * Contract for shake-triggered problem reports with optional screenshot, log and extra files.
 */
namespace TelraTec
{
	public interface ICxDiagnostics
	{
		void ShakeToReport(string supportEmailAddress, string applicationName, bool withScreenShot, bool withLog, params string[] extraFiles);
	}
}
