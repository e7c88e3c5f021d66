using System.IO;
using System.Threading;
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.ViewModels.User
{
    /// <summary>
    /// LoadImage, as ChangeAvatarViewModel calls it on the avatar view: the bytes of the picked or
    /// taken picture the source streams, as they are uploaded until the view hands back a zoomed copy.
    /// </summary>
    public static class ImageExtensions
    {
        public static byte[] LoadImage(this Image image, ImageSource source)
        {
            using (var stream = ((StreamImageSource)source).Stream(CancellationToken.None).Result)
            using (var bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
