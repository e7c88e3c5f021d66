/*
 * Platform contract for sharing by mail, Facebook or Twitter, sending a helpdesk mail or log
 * content, and sharing an Ixdetec. Five of its six calls report success as a bool.
 */
namespace Ixdetec.Client.ClientService.Platform
{
    public interface IShareService
    {
        bool ShareWithMail(string address, string subject, string body);
        bool ShareOnFacebook(string url, string body);
        bool ShareOnTwitter(string url, string body);
        bool ShareHelpdeskMail();
        void PostLogContent();
        bool ShareIxdetec(Model.Ixdetec ixdetec);
    }
}
