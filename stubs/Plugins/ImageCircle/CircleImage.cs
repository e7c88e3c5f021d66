// Stand-in for the ImageCircle plugin's CircleImage control (ImageCircle.Forms.Plugin, not served
// by the registry): a Xamarin.Forms Image carrying the BorderColor and BorderThickness the app
// sets. The round clipping is the platform renderer's work; here it is a plain Image. The app
// names it TelraTec.Forms.CircleImage, so it lives in that namespace.
using Xamarin.Forms;

namespace TelraTec.Forms
{
    public class CircleImage : Image
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CircleImage), Color.White);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(int), typeof(CircleImage), 0);

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public int BorderThickness
        {
            get { return (int)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }
    }
}
