// Stand-in for AndroidHUD (AndHUD, MaskType): the progress overlay. Each call is recorded in
// Android.Host.AndroidHost.Hud as "Show <status>", "Success <status>", "Error <status>" or "Dismiss".
using System;
using Android.Content;
using Android.Host;

namespace AndroidHUD
{
    public enum MaskType
    {
        None = 1,
        Clear = 2,
        Black = 3,
    }

    public partial class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        /// <summary>The status shown now, or null when no overlay is up.</summary>
        public string CurrentStatus { get; private set; }

        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black,
            TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
        {
            Record("Show", status);
        }

        public void ShowSuccessWithStatus(Context context, string status, MaskType maskType = MaskType.Black,
            TimeSpan? timeout = null, Action clickCallback = null, Action cancelCallback = null)
        {
            Record("Success", status);
        }

        public void ShowErrorWithStatus(Context context, string status, MaskType maskType = MaskType.Black,
            TimeSpan? timeout = null, Action clickCallback = null, Action cancelCallback = null)
        {
            Record("Error", status);
        }

        public void Dismiss(Context context = null)
        {
            CurrentStatus = null;
            lock (AndroidHost.Hud)
                AndroidHost.Hud.Add("Dismiss");
        }

        private void Record(string kind, string status)
        {
            CurrentStatus = status ?? "";
            lock (AndroidHost.Hud)
                AndroidHost.Hud.Add((kind + " " + status).TrimEnd());
        }
    }
}
