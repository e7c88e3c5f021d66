/*
 * Android renderer for the crop-image page. When the page arrives it inflates the CropImagePage
 * layout, loads the page's AvatarImageSource into a bitmap, enlarges small images, shows the
 * result in a ScaleImageView and publishes it through the static Bitmap property. OnLayout then
 * sizes the inflated view to fill the renderer.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using System.Threading.Tasks;
using Xamarin.Forms;
using Ixdetec.Client.ClientService.ViewModels.User.Views;
using Android.App;
using Android.Views;
using System;
using Ixdetec.Client.NativeImplementation.Renderers;
using TelraTec.Forms.Platform.Android;

namespace Ixdetec.Client.NativeImplementation.Renderers
{
    public class CropImagePageRenderer : PageRenderer
    {
        public CropImagePageRenderer()
        {
        }

        /// <summary>
        /// Static, so other code reads the bitmap most recently shown by any instance.
        /// </summary>
        public static Bitmap Bitmap { get; set; }

        private async Task<Bitmap> GetBitmapAsync(ImageSource source)
        {
            var handler = GetHandler(source);
            return await handler.LoadImageAsync(source, Context);
        }

        Android.Views.View view;

        private static IImageSourceHandler GetHandler(ImageSource source)
        {
            // Handlers are picked by source type; any other type gives null, and GetBitmapAsync
            // then throws on the call.
            IImageSourceHandler returnValue = null;
            if (source is UriImageSource)
            {
                returnValue = new ImageLoaderSourceHandler();
            }
            else if (source is FileImageSource)
            {
                returnValue = new FileImageSourceHandler();
            }
            else if (source is StreamImageSource)
            {
                returnValue = new StreamImagesourceHandler();
            }
            return returnValue;
        }

		protected override async void OnElementChanged(ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged(e);

            var page = e.NewElement as CropImagePage;

            var activity = Context as Activity;

            var view = activity.LayoutInflater.Inflate(Resource.Layout.CropImagePage, this, false);

            // Stored before the await, so layout passes that run during loading already have a
            // view to size.
            this.view = view;

            var bmp = await GetBitmapAsync(page.AvatarImageSource);
            // If either side is under 300 pixels, the image becomes 800 by 800 without filtering
            // and without keeping its aspect ratio: 200 by 600 is stretched four times wider and a
            // third taller.
            if (bmp.Height < 300 || bmp.Width < 300)
            {
                bmp = Bitmap.CreateScaledBitmap(bmp, 800, 800, false);
            }
			CropImagePageRenderer.Bitmap = bmp;

			var imageView = view.FindViewById<ScaleImageView>(Resource.Id.imageView);
			imageView.SetImageBitmap(bmp);

            AddView(view);
        }

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			base.OnLayout(changed, l, t, r, b);

			// Exact specs force the child to the renderer's size; l 0 and r 1080 give a width of
			// exactly 1080.
			var msw = MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly);
			var msh = MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly);

            view.Measure(msw, msh);
            view.Layout(0, 0, r - l, b - t);  

		}
    }
}
