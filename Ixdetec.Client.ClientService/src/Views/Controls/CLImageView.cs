/*
 * Image subclass whose empty constructor adds nothing to Image.
 */
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Views.Controls
{
    public class CLImageView : Image
    {
        public CLImageView()
        {
        }
    }
}
