/*
 * Logging contract: debug, trace and error calls with parameters, a settable and clearable
 * context, debug switches and the log file list.
 */
namespace TelraTec
{
	public interface ICxLog
	{
		bool LogToDebugWindow { get; set; }

		bool DebugEnabled { get; set; }

		void ClearContext();

		void Debug(string message, params object[] parameters);

		void SetContext(string name, params object[] parameters);

		void Trace(string message, params object[] parameters);

		void Error(string message, params object[] parameters);

		void Error(System.Exception exception);

		string[] LogFiles { get; }
	}
}
