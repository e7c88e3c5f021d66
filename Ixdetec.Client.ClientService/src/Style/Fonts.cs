/*
 * Builds the app's named text styles as static Xamarin.Forms Font values, each created once at
 * type initialization by one of the weight helpers at the bottom. Every helper passes a fixed
 * HelveticaNeue face name and the given size to Font.OfSize, so changing a helper's face name
 * changes every field built with it. Because the fields call methods rather than reading other
 * fields, their position relative to the helpers does not matter.
 */
using Xamarin.Forms;

namespace Ixdetec.Client.ClientService.Style
{
    public static class Fonts
    {
        public static Font ActivityMessageLabel = Light(14);

        /// <summary>
        /// Identical to ActivityMessageLabel; of the plain and Unread pairs, only the timestamp
        /// fonts below differ, Light against Medium.
        /// </summary>
        public static Font ActivityMessageLabelUnread = Light(14);

        public static Font ActivityTimeStampLabel = Light(12);

        public static Font ActivityTimeStampLabelUnread = Medium(12);

        public static Font BetaIndicator = Medium(13);

        public static Font ContactListSubLabel = Light(13);

        public static Font ContactListName = Regular(15);

        public static Font DescriptionLocation = Light(13);

        public static Font DescriptionText = Medium(14);

        public static Font IxdetecButton = Medium(14);

        public static Font IxdetecButtonLarge = Medium(25);

        public static Font IxdetecDate = Light(11);

        public static Font IxdetecDescription = Medium(13);

        public static Font IxdetecDescriptionLarge = Light(18);

        public static Font IxdetecDetailBoldLabel = Medium(16);

        public static Font IxdetecDetailLabel = Light(16);

        public static Font IxdetecDetailSmallLabel = Light(11);

        public static Font IxdetecOwnerName = Regular(14);

        public static Font IxdetecOwnerNameLarge = Medium(16);

        public static Font IxdetecSeatsNumber = Bold(11);

        public static Font LanguageLabel = Medium(18);

        public static Font EditProfile = Regular(12);

        public static Font FaceBookDisclaimer = Medium(13);

        public static Font Header = Medium(17);

        public static Font HeaderTextButtonFont = Medium(15);

        public static Font Label = Regular(16);

        public static Font LocationDetailTitle = Medium(15);

        public static Font Placeholder = Regular(16);

        public static Font PopOverAlertView = Regular(13);

        public static Font SplashDetail = Regular(14);

        public static Font SplashDetailTall = Regular(16);

        public static Font SplashHeader = Medium(20);

        public static Font SplashHeaderTall = Medium(23);

        public static Font SubLabel = Light(11);

        public static Font TextInput = Regular(16);

        public static Font UserName = Bold(14);

        public static Font WelcomePopUpDescription = Medium(14);

        public static Font WelcomePopUpTitle = Medium(18);

        public static Font UserKeyLabel = Regular(15);

        public static Font EmptyBoxLabel = Medium(16);

        /// <summary>
        /// Each helper builds a new Font on every call and passes the size through unchanged, so
        /// Bold(11) yields HelveticaNeue-Bold at size 11.
        /// </summary>
        public static Font Bold(float size)
        {
            return Font.OfSize("HelveticaNeue-Bold", size);
        }

        public static Font Light(float size)
        {
            return Font.OfSize("HelveticaNeue-Light", size);
        }

        public static Font Medium(float size)
        {
            return Font.OfSize("HelveticaNeue-Medium", size);
        }

        public static Font Regular(float size)
        {
            return Font.OfSize("HelveticaNeue", size);
        }

        /// <summary>
        /// No field in this class is built with UltraLight; callers can use it directly for a
        /// custom size.
        /// </summary>
        public static Font UltraLight(float size)
        {
            return Font.OfSize("HelveticaNeue-UltraLight", size);
        }
    }
}
