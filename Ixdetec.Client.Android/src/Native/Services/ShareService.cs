using System;
using System.IO;
using System.Linq;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Platform;
using TelraTec.Client;
using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.ShareService))]
namespace Ixdetec.Client.Native.Services
{
    /// <summary>
    /// Sharing on Android: the device log upload, mails and shares as intents started from the app's activity.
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

        /// <summary>
        /// A mail (mailto:, the address may be left out) with subject and body, for the user's mail app.
        /// </summary>
        public bool ShareWithMail(string address, string subject, string body)
        {
            var intent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("mailto:" + Uri.EscapeDataString(address ?? string.Empty)));
            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraText, body);
            return Start(intent);
        }

        /// <summary>
        /// Facebook's share page for the URL, in the browser or the Facebook app; Facebook takes no preset text.
        /// </summary>
        public bool ShareOnFacebook(string url, string body)
        {
            return Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString(url))));
        }

        /// <summary>
        /// Twitter's tweet page with the text and the URL, in the browser or the Twitter app.
        /// </summary>
        public bool ShareOnTwitter(string url, string body)
        {
            return Start(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(body ?? string.Empty) + "&url=" + Uri.EscapeDataString(url))));
        }

        /// <summary>
        /// A mail to the helpdesk, naming the app version and the device it runs on.
        /// </summary>
        public bool ShareHelpdeskMail()
        {
            var body = string.Format("\n\n{0} v.{1}\n{2} {3}", CxApp.Name, CxApp.Version, CxApp.DeviceInfo.Model, CxApp.DeviceInfo.PlatformVersion);
            return ShareWithMail(Resources.Messages.ContactMailAddress(), Resources.Messages.ContactMailSubject(), body);
        }

        /// <summary>
        /// The ixdetec's link as text, through Android's app picker (the same text the create screen shares).
        /// </summary>
        public bool ShareIxdetec(ClientService.Model.Ixdetec ixdetec)
        {
            var intent = new Intent(Intent.ActionSend).SetType("text/plain");
            intent.PutExtra(Intent.ExtraSubject, Resources.Screens.TitleEmailInvite());
            intent.PutExtra(Intent.ExtraText, Resources.Screens.AddIxdetecToMyFeed().Replace("$1", ixdetec.ShareLink));
            return Start(Intent.CreateChooser(intent, Resources.Screens.ShareIxdetec()));
        }

        /// <summary>
        /// Started from the app's activity; no app to take it (ActivityNotFoundException) is logged and
        /// answers false.
        /// </summary>
        private static bool Start(Intent intent)
        {
            try
            {
                CxApp.MainActivity.StartActivity(intent);
                return true;
            }
            catch (Exception e)
            {
                CxApp.Log.Error(e.ToString());
                return false;
            }
        }
    }
}
