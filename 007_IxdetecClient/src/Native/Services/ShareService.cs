using System;
using System.IO;
using System.Linq;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Platform;
using TelraTec.Client;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.ShareService))]
namespace Ixdetec.Client.Native.Services
{
    /// <summary>
    /// Sharing on Android. Only the device log upload is here, which the start calls (App.StartupTask); the
    /// shares come with the issues of the jobs that use them.
    /// </summary>
    public class ShareService : IShareService
    {
        /// <summary>
        /// Sends the app's log files, oldest first, to the server as this device's log.
        /// </summary>
        public async void PostLogContent()
        {
            var log = string.Concat(CxApp.Log.LogFiles.OrderBy(f => f).Select(Read));
            await App.IxdetecService.PostDeviceLog(log);
        }

        /// <summary>The log file CxLog is still writing to is read as far as it is written.</summary>
        private static string Read(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        public bool ShareWithMail(string address, string subject, string body)
        {
            throw new NotImplementedException("Sharing comes with its job's issue.");
        }

        public bool ShareOnFacebook(string url, string body)
        {
            throw new NotImplementedException("Sharing comes with its job's issue.");
        }

        public bool ShareOnTwitter(string url, string body)
        {
            throw new NotImplementedException("Sharing comes with its job's issue.");
        }

        public bool ShareHelpdeskMail()
        {
            throw new NotImplementedException("Sharing comes with its job's issue.");
        }

        public bool ShareIxdetec(ClientService.Model.Ixdetec ixdetec)
        {
            throw new NotImplementedException("Sharing comes with its job's issue.");
        }
    }
}
