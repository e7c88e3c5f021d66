/*
 * An interface for models that expose a settable LastUpdate timestamp.
 */
using System;

namespace TelraTec.ServiceStack
{
    public interface ICxSyncModel
    {
        #region Properties

        DateTime LastUpdate { get; set; }

        #endregion
    }
}
