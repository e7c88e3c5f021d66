/*
 * Platform contract for an in-app help service: install it with keys, set the user's identity,
 * then show conversations or FAQs.
 */
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Platform
{
    public interface IHelpShiftService
    {
        string UserIdentifier { set; }

        void InstallForApiKey(string apiKey, string domainName, string appId);
        void SetName(string displayName, string email);
        void ShowConversation();
        void ShowFaqs();
    }
}
