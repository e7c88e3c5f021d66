/*
 * Platform contract that sets or clears the number on the app icon.
 */
namespace Ixdetec.Client.ClientService.Platform
{
    public interface IApplicationBadgeService
    {
        int ApplicationIconBadgeNumber { set; }
        void Clear();
    }
}
