using System;
using System.Collections.Generic;
using System.Threading;
using Xamarin.Forms;

namespace TelraTec.Forms {
    /// <summary>
    /// Command with a simple event trigger whenever Execute() is triggered.
    /// </summary>
    public class CxCommand : Command {
        /// <summary>
        /// Private backing for Executed event _executed
        /// </summary>
        private EventHandler _executed = null;

        // ---------------------------------------------------------------------
        //
        // Public interface
        //
        // ---------------------------------------------------------------------

        /// <summary>
        /// Called when Execute is triggered.
        /// </summary>
        public event EventHandler Executed {
            // Lock-free add: a new combined delegate is stored only if _executed still holds the value
            // just read. If another thread changed it in between, the loop retries with the newer
            // value, so no subscription is lost.
            add {
                var oldEvt = this._executed;
                EventHandler original;
                do {
                    original = oldEvt;
                    var newEvt = (EventHandler)Delegate.Combine(original, value);
                    oldEvt = Interlocked.CompareExchange<EventHandler>(ref this._executed, newEvt, original);
                } while (oldEvt != original);
            }
            // Same retry loop as add. Removing a handler that was never added leaves the delegate
            // unchanged, and the swap still succeeds.
            remove {
                var oldEvt = this._executed;
                EventHandler original;
                do {
                    original = oldEvt;
                    var newEvt = (EventHandler)Delegate.Remove(original, value);
                    oldEvt = Interlocked.CompareExchange<EventHandler>(ref this._executed, newEvt, original);
                } while (oldEvt != original);
            }
        }

        /// <summary>
        /// Triggers the command and handles the Executed event for anyone who is listening.
        /// </summary>
        public void Execute() {
            // Runs the constructor's action with a null parameter. Handlers are raised only
            // through this parameterless overload. Calls through ICommand.Execute(object), as from
            // bindings, reach the base method and raise nothing.
            base.Execute(null);

            // Handlers run after the action returns, so an exception thrown by the action means
            // they never run.
            if (_executed != null) {
                _executed.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelraTec.Forms.CxCommand"/> class.
        /// </summary>
        /// <param name="execute">Execute.</param>
        public CxCommand(Action<object> execute) : base(execute) {
            //
            //  Empty.
            //
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelraTec.Forms.CxCommand"/> class.
        /// </summary>
        /// <param name="execute">Execute.</param>
        public CxCommand(Action execute) : base(execute) {
            //
            //  Empty.
            //
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelraTec.Forms.CxCommand"/> class.
        /// </summary>
        /// <param name="execute">Execute.</param>
        /// <param name="canExecute">Can execute.</param>
        public CxCommand(Action<object> execute, Func<object, bool> canExecute) : base(execute, canExecute) {
            //
            //  Empty.
            //
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelraTec.Forms.CxCommand"/> class.
        /// </summary>
        /// <param name="execute">Execute.</param>
        /// <param name="canExecute">Can execute.</param>
        public CxCommand(Action execute, Func<bool> canExecute) : base(execute, canExecute) {
            //
            //  Empty.
            //
        }
    }
}
