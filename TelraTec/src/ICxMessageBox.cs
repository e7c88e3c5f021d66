/*
 * Async dialog contract: Ask resolves to an int for its button list, Input to a string, Show to a
 * bool.
 */
using System.Threading.Tasks;

namespace TelraTec
{
	public interface ICxMessageBox
	{
		Task<int> Ask(string title, string message, params string[] buttons);

		Task<string> Input(string title, string message, string okButtonText, string cancelButtonText, CxMessageBoxInputType type);

		Task<bool> Show(string title, string message, string okButtonText);
	}
}
