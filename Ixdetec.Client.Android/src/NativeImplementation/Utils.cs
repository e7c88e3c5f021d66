using Android.Widget;
using Toasts.Forms.Plugin.Abstractions;
using Ixdetec.Client.ClientService.Style;
using FormsResource = TelraTec.Forms.Platform.Android.Resource;

namespace Ixdetec.Client.NativeImplementation
{
    /// <summary>
    /// The look of a toast, for the toast layout renderer SplashActivity gives Plugin.Toasts: the icon and the
    /// background colour of each kind of toast (the object handed over is its ToastNotificationType).
    /// </summary>
    public static class Utils
    {
        /// <summary>Errors and warnings show the error-status icon, the others the success-status icon.</summary>
        public static void GetImage(object type, ImageView imageView)
        {
            var failed = type is ToastNotificationType kind && (kind == ToastNotificationType.Error || kind == ToastNotificationType.Warning);
            imageView.SetImageResource(failed ? FormsResource.Drawable.ic_errorstatus : FormsResource.Drawable.ic_successstatus);
        }

        /// <summary>Errors red, warnings orange, the others the app's blue.</summary>
        public static Android.Graphics.Color SetBackGroundColor(object type)
        {
            var color = Colors.IxdetecBlue;
            if (type is ToastNotificationType kind)
            {
                if (kind == ToastNotificationType.Error)
                    color = Colors.IxdetecRed;
                else if (kind == ToastNotificationType.Warning)
                    color = Colors.IxdetecOrange;
            }
            return new Android.Graphics.Color((int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255), (int)(color.A * 255));
        }
    }
}
