/*
 * Platform contract with one call that quits the application.
 */
namespace Ixdetec.Client.ClientService.Platform
{
    public interface IApplicationService
    {
        void Quit();
    }
}
