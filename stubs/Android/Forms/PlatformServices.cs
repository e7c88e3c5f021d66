// Stand-in for the headless half of Xamarin.Forms.Platform.Android (AndroidPlatformServices, AndroidTicker,
// the Android DeviceInfo and ResourcesProvider): what Forms.Init puts in place so that Xamarin.Forms core runs
// without a screen. Main-thread work goes to the host's main loop (Android.Host.AndroidHost.MainLoop).
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.Host;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed partial class AndroidPlatformServices : IPlatformServices
    {
        /// <summary>
        /// Timers and the ticker hand their callbacks to the host's main loop rather than running
        /// them on the timer thread. StartTimer re-arms its one-shot timer only after the callback
        /// returns true, so each wait starts when the last run ends.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        public bool IsInvokeRequired => AndroidHost.MainLoop.IsInvokeRequired;

        /// <summary>
        /// Always Light here, whereas Android reports the theme from the system's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => AndroidHost.MainLoop.BeginInvoke(action);

        public Ticker CreateTicker() => new AndroidTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        /// <summary>Android's text sizes in scaled pixels.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                return null;
            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorage();

        /// <summary>Opening a URI starts a view activity, recorded by the host.</summary>
        public void OpenUriAction(Uri uri)
        {
            AndroidHost.Application.StartActivity(new global::Android.Content.Intent(
                global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => AndroidHost.MainLoop.BeginInvoke(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => AndroidHost.MainLoop.Quit();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Always zero here, whereas Xamarin.Forms measures the view's native renderer.
            return new SizeRequest(new Size(0, 0));
        }
    }

    /// <summary>Animation frames every 16 ms, run on the main loop.</summary>
    internal sealed partial class AndroidTicker : Ticker
    {
        private Timer _timer;

        protected override void EnableTimer()
        {
            // A fixed 16 ms timer, whereas the Xamarin.Forms ticker follows Android's animation
            // frames.
            _timer = new Timer(_ => AndroidHost.MainLoop.BeginInvoke(() => SendSignals()), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }

    /// <summary>The screen of the host's device, in pixels and in density-independent units.</summary>
    internal sealed partial class AndroidDeviceInfo : DeviceInfo
    {
        private static global::Android.Util.DisplayMetrics Metrics => Forms.Context.Resources.DisplayMetrics;

        public override Size PixelScreenSize => new Size(Metrics.WidthPixels, Metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(Metrics.WidthPixels / Metrics.Density, Metrics.HeightPixels / Metrics.Density);

        public override double ScalingFactor => Metrics.Density;
    }

    /// <summary>The system styles (Device.Styles) with Android's text sizes.</summary>
    internal sealed partial class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var dictionary = new ResourceDictionary();
            // Fixed font sizes here, whereas the Xamarin.Forms provider reads these styles from
            // the Android theme's text appearances.
            dictionary[Device.Styles.TitleStyleKey] = LabelStyle(24);
            dictionary[Device.Styles.SubtitleStyleKey] = LabelStyle(16);
            dictionary[Device.Styles.BodyStyleKey] = LabelStyle(14);
            dictionary[Device.Styles.CaptionStyleKey] = LabelStyle(12);
            dictionary[Device.Styles.ListItemTextStyleKey] = LabelStyle(16);
            dictionary[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14);
            return dictionary;
        }

        private static Style LabelStyle(double fontSize)
        {
            return new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = fontSize } } };
        }
    }

    /// <summary>The app's isolated storage: a folder under the temporary directory.</summary>
    internal sealed partial class IsolatedStorage : IIsolatedStorageFile
    {
        private static string Root => Path.Combine(Path.GetTempPath(), "android-host", AndroidHost.PackageName);

        private static string Full(string path) => Path.Combine(Root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
