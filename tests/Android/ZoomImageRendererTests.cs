using System;
using System.IO;
using System.Threading.Tasks;
using Android.Host;
using TelraTec.Forms;
using TelraTec.Forms.Platform.Android;
using Xamarin.Forms;
using Xunit;

namespace Ixdetec.Tests.Droid
{
    /// <summary>TelraTec.Forms.Android's zoom image renderer on the Android host stand-in.</summary>
    [Collection(AndroidHostCollection.Name)]
    public class ZoomImageRendererTests
    {
        /// <summary>The signature and header chunk of a PNG picture of this size.</summary>
        private static byte[] Png(int width, int height)
        {
            var png = new byte[33];
            new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(png, 0);
            // Width and height go in as four-byte integers at offsets 16 and 20; the last 9 bytes
            // of the array stay zero.
            BitConverter.GetBytes(width).CopyTo(png, 16);
            BitConverter.GetBytes(height).CopyTo(png, 20);
            // BitConverter writes in the host's byte order, so on a little-endian host these
            // reversals give the big-endian order the PNG header uses.
            Array.Reverse(png, 16, 4);
            Array.Reverse(png, 20, 4);
            return png;
        }

        [Fact]
        public void SmallPicturesAreEnlargedByAWholeFactorAndTheViewIsSavedOnCommand()
        {
            AndroidHost.Start();
            AndroidHost.MainLoop.Run(async () =>
            {
                Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
                var image = new ZoomImage { Source = ImageSource.FromStream(() => new MemoryStream(Png(300, 200))), ProcessImageCommand = new CxCommand(_ => { }) };
                var renderer = new ZoomImageRenderer();

                renderer.SetElement(image);
                // The control is not there yet right after SetElement, so the test yields in 10 ms
                // steps until the renderer has set it.
                while (renderer.Control == null)
                    await Task.Delay(10);

                var view = (ScaleImageView)renderer.Control;
                // 300 by 200 is expected to become 1500 by 1000, with both sides multiplied by the
                // same whole factor 5.
                Assert.Equal(1500, view.Bitmap.Width);
                Assert.Equal(1000, view.Bitmap.Height);
                // ZoomedImage stays null until the process command runs and saves the current view
                // into it.
                Assert.Null(image.ZoomedImage);
                image.ProcessImageCommand.Execute();
                Assert.NotNull(image.ZoomedImage);
            });
        }
    }
}
