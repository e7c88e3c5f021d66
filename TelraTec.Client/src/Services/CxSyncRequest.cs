/*
 * Abstract request base that adds a LastSync time to derived requests.
 */
using System;

namespace TelraTec.Client.Services
{
  public abstract class CxSyncRequest : CxRequest
  {
    #region Properties...

    public DateTime LastSync { get; set; }

    #endregion
  }
}
