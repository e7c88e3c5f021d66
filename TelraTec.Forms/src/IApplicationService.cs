/*
 * Declares an interface with a single readable and writable TintColor of type Color.
 */
using Xamarin.Forms;

namespace TelraTec.Forms
{
    public interface IApplicationService
    {
        //Properties
        Color TintColor { get; set; }
    }
}
