/*
 * Implements ICxMail with one member, SendOnDevice, which takes a recipient plus an optional
 * subject and body that both default to null.
 */
using System;

namespace TelraTec.Client
{
    public class CxMail : ICxMail
    {
        #region Constants

        #endregion

        #region Fields

        #endregion

        #region Events

        #endregion

        #region Properties

        #endregion

        #region Methods

        public void SendOnDevice(string to, string subject = null, string body = null)
        {
            throw new NotImplementedException();
        }	
        #endregion
    }
}
