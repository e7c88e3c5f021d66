/*
 * Shows Android alert dialogs on CxApp.MainActivity and exposes the user's answer as a task. Show
 * builds the dialog, wires its button and cancel paths to a TaskCompletionSource, and returns that
 * task without waiting for the user.
 */
using System;
using Android.App;
using System.Threading.Tasks;

namespace TelraTec.Client
{
    public class CxMessageBox : ICxMessageBox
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

        public Task<int> Ask(string title, string message, params string[] buttons)
        {
            throw new NotImplementedException();
        }

        public Task<string> Input(string title, string message, string okButtonText, string cancelButtonText, CxMessageBoxInputType type)
        {
            throw new NotImplementedException();
        }

        public Task<bool> Show(string title, string message, string okButtonText)
        {
            // The dialog needs an activity as its context, so Show fails with a plain Exception
            // before building anything when none is set.
            if (CxApp.MainActivity == null)
                throw new Exception("CxApp.MainActivity not set");

            var tcs = new TaskCompletionSource<bool>();
            var alert = new AlertDialog.Builder(CxApp.MainActivity).Create();
            alert.SetMessage(message);
            alert.SetTitle(title);
            // The button callback or a cancel (back button, outside tap) completes the task.
            // TrySetResult keeps a second invocation from throwing.
            alert.CancelEvent += (sender, args) =>
            {
                tcs.TrySetResult(false);
            };
            alert.SetButton(okButtonText, (sender, args) =>
            {
                tcs.TrySetResult(true);
            });
            alert.Show();

            // The task is still pending here; it becomes true when the OK button is pressed and
            // false when the dialog is cancelled.
            return tcs.Task;
        }	
        #endregion
    }
}
