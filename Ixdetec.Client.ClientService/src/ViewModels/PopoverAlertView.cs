using System;
using System.Threading;
using Ixdetec.Client.ClientService.Model;
using TelraTec.Client;
using Toasts.Forms.Plugin.Abstractions;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels
{
    /// <summary>
    /// Short messages over the current screen, shown through the toast notificator the platform
    /// registers (SplashActivity initialises it). A sticky toast stays until it is tapped, the
    /// others go after a few seconds.
    /// </summary>
    public static class PopoverAlertView
    {
        static readonly TimeSpan Duration = TimeSpan.FromSeconds(3);

        public static void ToastError(string message, bool sticky = false)
        {
            Toast(PopoverAlertViewType.Error, string.Empty, message, sticky);
        }

        public static void ToastInformation(string message, bool sticky = false)
        {
            Toast(PopoverAlertViewType.Information, string.Empty, message, sticky);
        }

        public static void ToastWarning(string message)
        {
            Toast(PopoverAlertViewType.Warning, string.Empty, message, false);
        }

        /// <summary>
        /// An activity shows as information, titled with the name of the one it is about.
        /// </summary>
        public static void ToastActivityInformation(Model.Activity activity)
        {
            Toast(PopoverAlertViewType.Information, activity.DisplayName, activity.Message, false);
        }

        static void Toast(PopoverAlertViewType type, string title, string message, bool sticky)
        {
            var notificator = DependencyService.Get<IToastNotificator>();
            if (notificator == null)
            {
                // No platform toast registered: the message only reaches the log.
                CxApp.Log.Trace("{0}: {1} {2}", type, title, message);
                return;
            }
            var toastType = type == PopoverAlertViewType.Error ? ToastNotificationType.Error
                : type == PopoverAlertViewType.Warning ? ToastNotificationType.Warning
                : ToastNotificationType.Info;
            notificator.Notify(toastType, title, message, sticky ? Timeout.InfiniteTimeSpan : Duration);
        }
    }
}
