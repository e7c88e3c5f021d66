// Stand-in for the Android parts of Plugin.Toasts (ToastNotificatorImplementation.Init,
// DefaultToastLayoutRenderer, IToastLayoutCustomRenderer) and of ImageCircle (ImageCircleRenderer.Init).
// Init registers the notificator with DependencyService; the toasts it shows are recorded in
// Android.Host.AndroidHost.Toasts. A toast is a view, so, as on Android, only the main thread can show one.
using System;
using Android.Runtime;
using System.Threading.Tasks;
using Android.App;
using Android.Host;
using Toasts.Forms.Plugin.Abstractions;
using Android.Graphics;
using Android.Widget;

namespace Plugin.Toasts
{
    public partial interface IToastLayoutCustomRenderer
    {
    }

    public partial class DefaultToastLayoutRenderer : IToastLayoutCustomRenderer
    {
        public DefaultToastLayoutRenderer(Action<object, ImageView> setImage, Func<object, Color> getBackgroundColor)
        {
            SetImage = setImage;
            GetBackgroundColor = getBackgroundColor;
        }

        public Action<object, ImageView> SetImage { get; }

        public Func<object, Color> GetBackgroundColor { get; }
    }

    public partial class ToastNotificatorImplementation : IToastNotificator
    {
        public static Activity Activity { get; private set; }

        public static IToastLayoutCustomRenderer CustomRenderer { get; private set; }

        public static void Init(Activity activity, IToastLayoutCustomRenderer customRenderer)
        {
            Activity = activity;
            CustomRenderer = customRenderer;
            Xamarin.Forms.DependencyService.Register<ToastNotificatorImplementation>();
        }

        /// <summary>Records "Type: title - description"; the user does not tap it (false).</summary>
        public Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration, object context = null)
        {
            if (AndroidHost.MainLoop.IsInvokeRequired)
                throw new InvalidOperationException("Only the main thread can show a toast.");
            lock (AndroidHost.Toasts)
                AndroidHost.Toasts.Add(type + ": " + title + " - " + description);
            return Task.FromResult(false);
        }
    }
}

namespace ImageCircle.Forms.Plugin.Droid
{
    public partial class ImageCircleRenderer : Xamarin.Forms.Platform.Android.ImageRenderer
    {
        protected ImageCircleRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ImageCircleRenderer(Android.Content.Context context) : base(context)
        {
        }

        /// <summary>Keeps the renderer's assembly loaded, as the plugin asks.</summary>
        public static void Init()
        {
        }
    }
}
