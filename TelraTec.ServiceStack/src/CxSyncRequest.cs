/*
 * An abstract base for requests that carry a settable LastSync timestamp.
 */
using System;
using ServiceStack;

namespace TelraTec.ServiceStack
{
    public abstract class CxSyncRequest
    {
        #region Properties

        public DateTime LastSync { get; set; }

        #endregion
    }
}
