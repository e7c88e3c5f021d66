// Stand-in for the portable abstractions of the Toasts.Forms.Plugin (not served by the registry):
// the notificator a platform registers with DependencyService, and the toast kinds. Only what the
// app calls.
using System;
using System.Threading.Tasks;

namespace Toasts.Forms.Plugin.Abstractions
{
    public enum ToastNotificationType
    {
        Info,
        Success,
        Error,
        Warning
    }

    public interface IToastNotificator
    {
        /// <summary>
        /// Shows a toast for the given time; completes with true when the user tapped it.
        /// </summary>
        Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration, object context = null);
    }
}
