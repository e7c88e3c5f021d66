/*
 * Defines the app's palette as static Xamarin.Forms Color values built from 0–255 RGB components,
 * plus one lookup that turns an ActivityColor value into a palette entry. The fields are mutable
 * statics set once when the type initializes, in the order they are written. MapActivityColor
 * reads the current field values at call time, so a reassigned palette entry changes what it
 * returns.
 */
using Xamarin.Forms;
using Ixdetec.Client.ClientService.Model;

namespace Ixdetec.Client.ClientService.Style
{
    public static class Colors
    {
        public static Color ActivityTimeStamp = Color.FromRgb(52, 52, 52);

        public static Color DarkGray = Color.FromRgb(72, 72, 72);

        public static Color IxdetecBlue = Color.FromRgb(41, 171, 226);

        public static Color IxdetecCyan = Color.FromRgb(15, 182, 237);

        /// <summary>
        /// Copies DarkGray at type initialization, which works only because DarkGray is declared
        /// above; Color is a struct, so later changes to DarkGray do not reach this field.
        /// </summary>
        public static Color IxdetecDetailLabel = DarkGray;

        /// <summary>
        /// Same RGB as DarkGray but a separate field, so the two can drift apart if either is
        /// reassigned.
        /// </summary>
        public static Color IxdetecGray = Color.FromRgb(72, 72, 72);

        public static Color IxdetecGreen = Color.FromRgb(140, 198, 63);

        public static Color IxdetecOrange = Color.FromRgb(247, 147, 30);

        public static Color IxdetecPink = Color.FromRgb(241, 78, 85);

        public static Color IxdetecPurple = Color.FromRgb(46, 49, 146);

        public static Color IxdetecRed = Color.FromRgb(227, 36, 38);

        public static Color FaceBookDisclaimer = Color.FromRgb(200, 200, 200);

        public static Color FacebookBlue = Color.FromRgb(49, 119, 206);

        public static Color IconBackground = Color.FromRgb(232, 232, 232);

        public static Color InputViewBackground = Color.FromRgb(232, 232, 232);

        public static Color LightGray = Color.FromRgb(153, 153, 153);

        public static Color LighterGray = Color.FromRgb(200, 200, 200);

        public static Color MenuGray = Color.FromRgb(52, 52, 52);

        public static Color MenuText = Color.FromRgb(200, 200, 200);

        public static Color PlaceHolder = Color.FromRgb(204, 204, 204);

        public static Color SelectedMenuText = Color.FromRgb(41, 171, 226);

        public static Color SettingsGray = Color.FromRgb(172, 172, 172);

        public static Color SubLabel = Color.FromRgb(200, 200, 200);

        public static Color White = Color.White;

        public static Color MapActivityColor(ActivityColor color)
        {
            switch(color)
            {
                case ActivityColor.Blue:
                    return Colors.IxdetecBlue;
                case ActivityColor.Orange:
                    return Colors.IxdetecOrange;
                case ActivityColor.Green:
                    return Colors.IxdetecGreen;
                case ActivityColor.Red:
                    return Colors.IxdetecRed;
                case ActivityColor.Purple:
                    return Colors.IxdetecPurple;
                case ActivityColor.Grey:
                    return Colors.IxdetecGray;
                // Any ActivityColor value without a case here, such as an integer cast to the
                // enum, yields Transparent rather than an exception.
                default:
                    return Color.Transparent;
            }
        }
    }
}
