// Stand-in for the Media plugin (Plugin.Media / Plugin.Media.Abstractions, not served by the registry):
// CrossMedia.Current and the members the app calls to pick a photo from the library or take one with the
// camera. The device's picker and camera are played by MediaImplementation.NextFile: the path of the image
// file the next pick or photo hands back, named by a test or the launcher; with none named, the picker
// comes back cancelled (null), as when the user backs out.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation : IMedia
    {
        /// <summary>The image file the next pick or photo hands back; taken by that call.</summary>
        public static string NextFile { get; set; }

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public Task<MediaFile> PickPhotoAsync() => Task.FromResult(Hand());

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(Hand());

        private static MediaFile Hand()
        {
            var path = NextFile;
            NextFile = null;
            return path == null ? null : new MediaFile(() => File.OpenRead(path));
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        bool IsPickPhotoSupported { get; }

        Task<MediaFile> PickPhotoAsync();

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }

    public enum CameraDevice
    {
        Rear,
        Front,
    }

    public class StoreCameraMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }
    }

    /// <summary>The picked or taken image; each GetStream opens it anew.</summary>
    public class MediaFile : IDisposable
    {
        private readonly Func<Stream> _streamGetter;

        public MediaFile(Func<Stream> streamGetter)
        {
            _streamGetter = streamGetter;
        }

        public Stream GetStream() => _streamGetter();

        public void Dispose()
        {
        }
    }
}
