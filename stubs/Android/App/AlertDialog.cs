// Stand-in for Mono.Android's Android.App.Dialog, AlertDialog, AlertDialog.Builder and DialogClickEventArgs.
// Show() records the dialog in AndroidHost.Dialogs; Press(text) answers it as a user pressing that button.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Runtime;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// The context is ignored here, unlike Android, where the dialog takes its window and theme
        /// from it.
        /// </summary>
        public Dialog(Context context)
        {
        }

        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool IsShowing { get; private set; }

        /// <summary>
        /// Nothing in this stub raises CancelEvent, while Android raises it when the user cancels
        /// the dialog, as with the back key.
        /// </summary>
        public event EventHandler CancelEvent;

        /// <summary>
        /// Only sets IsShowing here; Android also puts the dialog's window on screen.
        /// </summary>
        public virtual void Show()
        {
            IsShowing = true;
        }

        public virtual void Dismiss()
        {
            IsShowing = false;
        }
    }

    public partial class AlertDialog : Dialog
    {
        private readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> _buttons =
            new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Title { get; private set; }
        public string Message { get; private set; }

        /// <summary>The button texts, in the order they were set.</summary>
        public IEnumerable<string> Buttons => _buttons.Select(b => b.Key);

        public void SetTitle(string title) => Title = title;

        public void SetMessage(string message) => Message = message;

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            _buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));
        }

        public override void Show()
        {
            base.Show();
            AndroidHost.Dialogs.Add(this);
        }

        /// <summary>Presses the button with this text: the dialog closes and the button's handler runs.</summary>
        public void Press(string text)
        {
            int index = _buttons.FindIndex(b => b.Key == text);
            if (index < 0)
                throw new ArgumentException("The dialog has no button \"" + text + "\".");
            Dismiss();
            // Android's BUTTON_POSITIVE, BUTTON_NEGATIVE, BUTTON_NEUTRAL are -1, -2, -3.
            _buttons[index].Value?.Invoke(this, new DialogClickEventArgs(-1 - index));
        }

        public partial class Builder : Java.Lang.Object
        {
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            private readonly Context _context;

            public Builder(Context context)
            {
                _context = context;
            }

            public AlertDialog Create() => new AlertDialog(_context);
        }
    }
}

namespace Android.Content
{
    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}
