/*
 * Base response type that exposes a ResponseStatus through IHasResponseStatus.
 */
namespace TelraTec.Client.Services
{
  public class CxResponse : IHasResponseStatus
  {
    #region Properties...

    public ResponseStatus ResponseStatus { get; set; }

    #endregion
  }
}
