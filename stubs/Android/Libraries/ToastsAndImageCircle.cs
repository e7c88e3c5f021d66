// Stand-in for the Android parts of Plugin.Toasts (ToastNotificatorImplementation.Init,
// DefaultToastLayoutRenderer, IToastLayoutCustomRenderer) and of ImageCircle (ImageCircleRenderer.Init).
// Toasts the app shows are recorded in Android.Host.AndroidHost.Toasts.
using System;
using Android.App;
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

    public partial class ToastNotificatorImplementation
    {
        public static Activity Activity { get; private set; }

        public static IToastLayoutCustomRenderer CustomRenderer { get; private set; }

        public static void Init(Activity activity, IToastLayoutCustomRenderer customRenderer)
        {
            Activity = activity;
            CustomRenderer = customRenderer;
        }
    }
}

namespace ImageCircle.Forms.Plugin.Droid
{
    public partial class ImageCircleRenderer : Xamarin.Forms.Platform.Android.ImageRenderer
    {
        public ImageCircleRenderer(Android.Content.Context context) : base(context)
        {
        }

        /// <summary>Keeps the renderer's assembly loaded, as the plugin asks.</summary>
        public static void Init()
        {
        }
    }
}
