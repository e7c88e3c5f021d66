/*
 * Platform contract for analytics, exposing only an initialisation call.
 */
namespace Ixdetec.Client.ClientService.Platform
{
    public interface IAnalyticsService
    {
        void Init();
    }
}
