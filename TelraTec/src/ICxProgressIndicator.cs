/*
 * Contract for showing a progress indicator, optionally with text and a type, and for dismissing
 * it.
 */
namespace TelraTec
{
	public interface ICxProgressIndicator
	{
		void Dismiss();

		void Show();

		void Show(bool withNetworkProgressIndicator);

		void Show(string text);

		void Show(string text, CxProgressIndicatorType type);
	}
}
