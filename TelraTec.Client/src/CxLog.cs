/*
 * Writes timestamped log lines to the console and to a per-day UTF-8 file under
 * CxFileStorage.LogPath. The constructor creates the folder, prunes old files and fixes the file
 * name to the construction date. Debug, Trace and Error format their message and hand it to
 * Process, which builds the line and includes any context set by SetContext.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace TelraTec.Client
{
  public class CxLog : ICxLog
  {
    private const string Extension = "log";
    private const string Prefix = "cbl";
    private readonly string _folder;
    private string _logFile;
    private StreamWriter _streamWriter;
    private static readonly object _fileLock = new object();
    private string _context = string.Empty;

    public CxLog()
    {
      LogToDebugWindow = true;
      DebugEnabled = true;
      _folder = CxFileStorage.LogPath;

      if (!Directory.Exists(_folder))
        Directory.CreateDirectory(_folder);

      string[] files = Directory.GetFiles(_folder, Prefix + "*." + Extension);

      // Names are cbl plus yyyyMMdd, so sorting by path sorts by date and the first is the oldest;
      // with five files the two oldest are deleted, leaving three.
      while (files.Length > 3)
      {
        string firstFile = files.OrderBy(f => f).First();
        File.Delete(firstFile);
        files = Directory.GetFiles(_folder, Prefix + "*." + Extension);
      }

      _logFile = Path.Combine(_folder, Prefix + DateTime.Now.ToString("yyyyMMdd") + "." + Extension);
    }

    public bool DebugEnabled { get; set; }

    public string[] LogFiles
    {
      get { return Directory.GetFiles(_folder, Prefix + "*." + Extension); }
    }

    public bool LogToDebugWindow { get; set; }

    private enum Type
    {
      Debug,
      Trace,
      Error
    }

    public void ClearContext()
    {
      _context = string.Empty;
    }

    public void Debug(string message, params object[] parameters)
    {
      // Without parameters the message skips string.Format, so braces in it are logged as text
      // instead of throwing FormatException.
      if (parameters.Length == 0)
      {
        Process(Type.Debug, message);
        return;
      }

      Process(Type.Debug, string.Format(message, parameters));
    }

    public void Error(string message, params object[] parameters)
    {
      if (parameters.Length == 0)
      {
        Process(Type.Error, message);
        return;
      }

      Process(Type.Error, string.Format(message, parameters));
    }

    public void Error(Exception exception)
    {
      Process(Type.Error, exception.ToString());
    }

    public void SetContext(string name, params object[] parameters)
    {
      _context = string.Format(name, parameters);
    }

    public void Trace(string message, params object[] parameters)
    {
      if (parameters.Length == 0)
      {
        Process(Type.Trace, message);
        return;
      }

      Process(Type.Trace, string.Format(message, parameters));
    }

    private void Process(Type type, string message)
    {
      // Only Debug lines are dropped by DebugEnabled; Trace and Error are always written. Each
      // line reads yy-MM-dd HH:mm:ss.ffff|TYPE|context|message, with the context part left out
      // when empty.
      if (type == Type.Debug && !DebugEnabled) return;

      StringBuilder sb = new StringBuilder();
      sb.Append(DateTime.Now.ToString("yy-MM-dd HH:mm:ss.ffff"));

      switch (type)
      {
        case Type.Debug:
          sb.Append("|DEBUG");
          break;
        case Type.Trace:
          sb.Append("|TRACE");
          break;
        case Type.Error:
          sb.Append("|ERROR");
          break;
      }

      if (!string.IsNullOrEmpty(_context))
      {
        sb.Append("|");
        sb.Append(_context);
      }

      sb.Append("|");
      sb.AppendLine(message);
      string output = sb.ToString();

      if (LogToDebugWindow)
        Console.WriteLine(output);

      // The lock is static so all CxLog instances serialize their appends; the file is opened and
      // closed for each line in append mode.
      lock (_fileLock)
      {
        using (StreamWriter sw = new StreamWriter(_logFile, true, Encoding.UTF8))
        {
          sw.Write(output);
        }
      }
    }
  }
}
