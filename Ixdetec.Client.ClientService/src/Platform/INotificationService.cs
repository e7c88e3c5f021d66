/*
 * Platform contract with a single Register call for notification setup.
 */
namespace Ixdetec.Client.ClientService.Platform
{
    public interface INotificationService
    {
        void Register();
    }
}
