/*
 * Android renderer for a ZoomImage element that uses a ScaleImageView as its native control. When
 * the element first attaches, and again whenever its Source changes, the source is loaded through
 * a matching Xamarin.Forms handler. Small bitmaps are then enlarged by an integer factor and shown
 * in the view. When the element's ProcessImageCommand runs, the _isImageSet flag gates a snapshot
 * of the view, which is shrunk to a JPEG and written back to ZoomedImage.
 */
namespace TelraTec.Forms.Platform.Android
{
    using System;
    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Widget;
    using Xamarin.Forms.Platform.Android;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Math = System.Math;
    using View = global::Android.Views.View;

    public class ZoomImageRenderer : Xamarin.Forms.Platform.Android.ImageRenderer
    {
        private ScaleImageView _scaleImageView;
        /// <summary>
        /// Set once a bitmap has been shown and never reset to false, so it stays true across later
        /// Source changes.
        /// </summary>
        private bool _isImageSet;

        private void ProcessImageCommandOnExecuted(object sender, EventArgs eventArgs)
        {
            // With no loaded bitmap there is nothing to capture, so ZoomedImage is left unchanged.
            if (!this._isImageSet)
            {
                return;
            }

            // Renders what the view currently shows into its drawing cache, which is turned off
            // again once the scaled copy has been made.
            this._scaleImageView.DrawingCacheEnabled = true;
            this._scaleImageView.BuildDrawingCache(true);
            // The copy is always 300 by 300 with filtering, so a non-square view is stretched to
            // fit.
            Bitmap bitmap = Bitmap.CreateScaledBitmap(this._scaleImageView.GetDrawingCache(true), 300, 300, true);
            this._scaleImageView.DrawingCacheEnabled = false;
            var bs = new System.IO.MemoryStream();
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, bs);
            bs.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] fileBytes = bs.ToArray();
            ((ZoomImage)this.Element).ZoomedImage = fileBytes;
        }


        /// <summary>
        /// Returns null when the source type has no handler, and callers then leave the view
        /// unchanged.
        /// </summary>
        private async Task<Bitmap> GetBitmapAsync(Xamarin.Forms.ImageSource source)
        {
            Xamarin.Forms.Platform.Android.IImageSourceHandler handler = GetHandler(source);
            Bitmap bitmap = null;
            if (handler != null)

            {
                bitmap = await handler.LoadImageAsync(source, this.Context);
            }
            return bitmap;
            
        }

        /// <summary>
        /// Only Uri, file and stream sources are mapped; any other ImageSource subclass yields
        /// null.
        /// </summary>
        private static Xamarin.Forms.Platform.Android.IImageSourceHandler GetHandler(Xamarin.Forms.ImageSource source)
        {
            Xamarin.Forms.Platform.Android.IImageSourceHandler returnValue = null;
            if (source is UriImageSource)
            {
                returnValue = new Xamarin.Forms.Platform.Android.ImageLoaderSourceHandler();
            }
            else if (source is FileImageSource)
            {
                returnValue = new Xamarin.Forms.Platform.Android.FileImageSourceHandler();
            }
            else if (source is StreamImageSource)
            {
                returnValue = new Xamarin.Forms.Platform.Android.StreamImagesourceHandler();
            }
            return returnValue;
        }

        protected override async void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Image> e)
        {
            base.OnElementChanged(e);
            // Setup runs only on first attach; when OldElement is non-null, the existing view and
            // subscription are kept.
            if (e.OldElement == null)
            {
                var element = (ZoomImage)e.NewElement;
                this._scaleImageView = new ScaleImageView(this.Context)
                {
                    LayoutParameters =
                        new global::Android.Widget.LinearLayout.LayoutParams((int) element.WidthRequest,
                            (int) element.HeightRequest),
                };
                if (element.Source != null)
                {
                    Bitmap bitmap = await this.GetBitmapAsync(element.Source);
                    if (bitmap != null)
                    {
                        // Example: a bitmap 400 wide and 250 high gives hfactor 4 and wfactor 2 by
                        // integer division, so it is scaled by 4 to 1600 by 1000 without
                        // filtering. Any side under 500 yields a factor of at least 2.
                        if (bitmap.Height < 500 || bitmap.Width < 500)
                        {
                            // pick a factor to scale the image
                            int hfactor = 1000 / bitmap.Height;
                            int wfactor = 1000 / bitmap.Width;
                            int factor = Math.Max(hfactor, wfactor);
                            // Scale it here.  Just a simple way of adding zoom 
                            bitmap = Bitmap.CreateScaledBitmap(bitmap, bitmap.Width * factor, bitmap.Height * factor, false);
                        }
                        this._scaleImageView.SetImageBitmap(bitmap);
                        this._isImageSet = true;
                    }
                }
                // Because the load is awaited first, the native control and the command
                // subscription are attached only after the bitmap is ready.
                this.SetNativeControl(this._scaleImageView);
                element.ProcessImageCommand.Executed += this.ProcessImageCommandOnExecuted;
            }
        }

        protected override async void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            // Source changes are handled only here and never reach the base renderer; every other
            // property goes to base.
            if (e.PropertyName == Xamarin.Forms.Image.SourceProperty.PropertyName)
            {
                var source = ((ZoomImage)this.Element).Source;
                // A null source or a failed load leaves the bitmap already shown in place.
                if (source != null)
                {
                    Bitmap bitmap = await this.GetBitmapAsync(source);
                    if (bitmap == null)
                    {
                        return;
                    }
                    // Same enlargement rule as on first attach.
                    if (bitmap.Height < 500 || bitmap.Width < 500)
                    {
                        // pick a factor to scale the image
                        int hfactor = 1000 / bitmap.Height;
                        int wfactor = 1000 / bitmap.Width;
                        int factor = Math.Max(hfactor, wfactor);
                        // Scale it here.  Just a simple way of adding zoom 
                        bitmap = Bitmap.CreateScaledBitmap(bitmap, bitmap.Width * factor, bitmap.Height * factor, false);
                    }
                    this._scaleImageView.SetImageBitmap(bitmap);
                    this._isImageSet = true;
                }
            }
            else
            {
                base.OnElementPropertyChanged(sender, e);
            }
        }
    }
}
