/*
 * Kinds of popover alert: information, error or warning.
 */
namespace Ixdetec.Client.ClientService.ViewModels
{
    public enum PopoverAlertViewType
    {
        Information,
        Error,
        Warning
    }
}
