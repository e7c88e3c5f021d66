/*
 * Registers the Android side of app start-up and quitting: Init puts the platform message box and
 * progress indicator into CxApp's shared slots, and Quit ends the process.
 */
using Ixdetec.Client.ClientService.Platform;

using TelraTec.Client;
using Android.OS;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.ApplicationService))]
namespace Ixdetec.Client.Native.Services
{
    public class ApplicationService : IApplicationService
    {
        public ApplicationService()
        {
        }

        #region IApplicationService implementation

        public void Init ()
        {
            CxApp.MessageBox = new CxMessageBox();
            CxApp.ProgressIndicator = new CxProgressIndicator();
        }

        public void Quit ()
        {
            // Ends the running process at once, by its own id, instead of closing activities.
            Process.KillProcess(Process.MyPid());
        }

        #endregion
    }
}
