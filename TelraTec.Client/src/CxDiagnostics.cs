/*
 * Implements ICxDiagnostics for Android; ShakeToReport accepts its arguments and returns without
 * acting on them.
 */
namespace TelraTec.Client
{
  public class CxDiagnostics : ICxDiagnostics
  {
    #region ICxDiagnostics Members

    public void ShakeToReport(string supportEmailAddress, string applicationName, bool withScreenShot, bool withLog, params string[] extraFiles)
    {
    }

    #endregion
  }
}
