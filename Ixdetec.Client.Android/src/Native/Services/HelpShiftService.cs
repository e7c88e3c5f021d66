using Android.App;
using Ixdetec.Client.ClientService.Platform;
using TelraTec.Client;
using TelraTec.Helpshift;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.HelpShiftService))]
namespace Ixdetec.Client.Native.Services
{
    /// <summary>
    /// Help and feedback on Android through the Helpshift SDK (TelraTec.HelpShift.Android's binding): installed for the app, FAQs
    /// and the conversation shown over the app's activity.
    /// </summary>
    public class HelpShiftService : IHelpShiftService
    {
        public string UserIdentifier
        {
            set { HS.SetUserIdentifier(value); }
        }

        public void InstallForApiKey(string apiKey, string domainName, string appId)
        {
            HS.Install((Application)Application.Context, apiKey, domainName, appId);
        }

        public void SetName(string displayName, string email)
        {
            HS.SetNameAndEmail(displayName, email);
        }

        public void ShowConversation()
        {
            HS.ShowConversation(CxApp.MainActivity);
        }

        public void ShowFaqs()
        {
            HS.ShowFAQs(CxApp.MainActivity);
        }
    }
}
