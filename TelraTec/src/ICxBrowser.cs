/*
 * Contract for opening a URL given as a string.
 */
namespace TelraTec
{
	public interface ICxBrowser
	{
		void OpenUrl(string url);
	}
}
