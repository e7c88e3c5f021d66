// Stand-in for the image source handlers of the Xamarin.Forms Android platform: each loads the picture of
// one kind of ImageSource (a file, a stream, a URI) into an Android bitmap.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using AContext = Android.Content.Context;

namespace Xamarin.Forms.Platform.Android
{
    public partial interface IImageSourceHandler : IRegisterable
    {
        /// <summary>
        /// Each handler gives null for a source of another kind or with no file, stream or URI.
        /// </summary>
        Task<Bitmap> LoadImageAsync(ImageSource imagesource, AContext context, CancellationToken cancelationToken = default(CancellationToken));
    }

    public sealed partial class FileImageSourceHandler : IImageSourceHandler
    {
        public Task<Bitmap> LoadImageAsync(ImageSource imagesource, AContext context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var file = (imagesource as FileImageSource)?.File;
            // A name that is not a file on disk gives null here, whereas Xamarin.Forms looks it up
            // among the app's drawable resources.
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return Task.FromResult<Bitmap>(null);
            using (var stream = File.OpenRead(file))
                return Task.FromResult(BitmapFactory.DecodeStream(stream));
        }
    }

    public sealed partial class StreamImagesourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, AContext context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var source = imagesource as StreamImageSource;
            if (source?.Stream == null)
                return null;
            using (var stream = await source.Stream(cancelationToken).ConfigureAwait(false))
                return stream == null ? null : BitmapFactory.DecodeStream(stream);
        }
    }

    public sealed partial class ImageLoaderSourceHandler : IImageSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, AContext context, CancellationToken cancelationToken = default(CancellationToken))
        {
            var source = imagesource as UriImageSource;
            if (source?.Uri == null)
                return null;
            using (var stream = await source.GetStreamAsync(cancelationToken).ConfigureAwait(false))
                return stream == null ? null : BitmapFactory.DecodeStream(stream);
        }
    }
}
