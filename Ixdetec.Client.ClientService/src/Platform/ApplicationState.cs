/*
 * Names the three states the app can be in.
 */
namespace Ixdetec.Client.ClientService.Platform
{
    public enum ApplicationState
    {
        Active,
        InActive,
        Background
    }
}
