/*
 * Exposes notification clearing and app-icon badge updates to shared Xamarin.Forms code through
 * DependencyService, which finds this class via the assembly-level Dependency attribute; only
 * clearing has an effect on Android.
 */
using Ixdetec.Client.ClientService.Platform;
using Xamarin.Forms;
using Android.App;
using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.ApplicationBadgeService))]
namespace Ixdetec.Client.Native.Services
{
    public class ApplicationBadgeService : IApplicationBadgeService
    {
        public ApplicationBadgeService()
        {
        }
        #region IApplicationBadgeService implementation

        public int ApplicationIconBadgeNumber {
            set {
            }
        }

        /// <summary>
        /// Removes every notification this app has posted; the badge number setter ignores its
        /// value.
        /// </summary>
        public void Clear ()
        {
            var notificationManager = Forms.Context.GetSystemService(Context.NotificationService) as NotificationManager;
            // The as cast yields null when the system service is not a NotificationManager, so
            // Clear then does nothing instead of throwing.
            if (notificationManager != null)
            {
                notificationManager.CancelAll();
            }
        }

        #endregion
    }
}
