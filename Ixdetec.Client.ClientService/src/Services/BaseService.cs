/*
 * Empty abstract base for services; only subclasses can construct it.
 */
namespace Ixdetec.Client.ClientService.Services
{
  public abstract class BaseService
  {
    protected BaseService()
    {
    }
  }
}
