using System.Threading.Tasks;

namespace Ixdetec.Client.ClientService.Platform
{
    /// <summary>
    /// Sharing from the create screen, through the platform's share service.
    /// </summary>
    public static class Shares
    {
        /// <summary>
        /// True when the platform has a share service.
        /// </summary>
        public static Task<bool> CanShareAsync(string ixdetecId)
        {
            return Task.FromResult(PlatformImplementation.ShareService != null);
        }

        /// <summary>
        /// Offers the text in a mail with the title as its subject.
        /// </summary>
        public static Task ShareAsync(string text, string title)
        {
            PlatformImplementation.ShareService.ShareWithMail(null, title, text);
            return Task.CompletedTask;
        }
    }
}
