/*
 * Lists the setup flow's pages, from Welcome through Processing.
 */
namespace Ixdetec.Client.ClientService.ViewModels.Setup
{
    public enum PageType
    {
        Welcome,
        Contact,
        Location,
        Profile,
        MobileNumber,
        UserKeys,
        Processing
    }
}
