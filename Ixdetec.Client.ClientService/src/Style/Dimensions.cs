/*
 * Collects fixed layout sizes for headers, cells, inputs, splash screens and buttons as public
 * static floats that layout code reads directly. The values are plain numbers with no scaling
 * applied here, and because the fields are not readonly, reassigning one changes every later read
 * of it.
 */
namespace Ixdetec.Client.ClientService.Style
{
    public static class Dimensions
    {
        public static float ControlHeight = 30;

        public static float DetailLabelHeight = 60;

        public static float IxdetecLabelHeight = 18;

        public static float HeaderButtonHeight = 27;

        public static float HeaderButtonWidth = 40;

        public static float HeaderHeight = 64;

        public static float HeaderHeightExtended = 210;

        public static float HeaderHeightLabel = 44;

        /// <summary>
        /// The f suffix changes nothing: the integer literals elsewhere convert to the same float
        /// values.
        /// </summary>
        public static float HeaderTextButtonWidth = 65f;

        public static float HeightActivityCell = 80;

        public static float HeightDescriptionHistoryCell = 50;

        public static float HeightDetailScreenButton = 60;

        public static float HeightIxdetecCell = 100;

        public static float HeightIxdetecType1Cell = 82;

        public static float HeightInviteeCell = 60;

        public static float HeightPopOverAlertView = 40;

        public static float HeightSplashButton = 42;

        public static float HeightSplashHeader = 25;

        public static float HeightSplashHeaderTall = 42;

        public static float HeightSplashImage = 366;

        public static float HeightSplashPager = 34;

        public static float InputCornerRadius = 5;

        /// <summary>
        /// InputHeight and InputIconWidth are both 45, as are the two cell avatar sizes below.
        /// </summary>
        public static float InputHeight = 45;

        public static float InputIconWidth = 45;

        public static float InputWidth = 290;

        public static float LabelHeight = 22;

        public static float LabelHeightLarge = 30;

        public static float LabelHeightSmall = 14;

        public static float MenuButtonHeight = 40;

        public static float PlaceHolderIndent = 5;

        public static float SizeIxdetecCellAvatar = 45;

        public static float SizeContactCellAvatar = 45;

        public static float SizeContactCellSelector = 36;

        public static float WidthAcceptRejectButton = 140;

        public static float WidthSplashButton = 120;

        public static float InviteeListItemControlHeight = 50;

        public static float AddIxdetecButtonSize = 70;
    }
}
