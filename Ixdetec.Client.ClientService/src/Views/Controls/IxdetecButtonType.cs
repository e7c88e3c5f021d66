/*
 * Button style kinds, and the indicator a button can show.
 */
namespace Ixdetec.Client.ClientService.Views.Controls
{
    public enum IxdetecButtonType
    {
        Default,
        Menu,
        Settings
    }

    public enum IxdetecButtonIndicatorType
    {
        None,
        Next,
        Add
    }
}
