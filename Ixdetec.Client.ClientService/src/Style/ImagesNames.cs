/*
 * Holds image base names as plain strings with no extension and no lookup, unlike the Images
 * fields, which pass a name and extension through Helper.GetImage. Some names, such as whaticon,
 * nexticongrey, calendaricon and seaticongreen, also appear in Images, so renaming one of those
 * files means editing both places.
 */
namespace Ixdetec.Client.ClientService.Style
{
    public static class ImagesNames
    {
        public static string AddToCalendarGrey = "addcalendaricongrey";

        public static string CircleMailIcon = "mailiconround";

        public static string CirclePhoneIcon = "phoneiconround";

        public static string IxdetecSeatsIcon = "seaticongreen";

        public static string IxdetecTypeIcon = "openicongreen";

        public static string IxdetecWhatIcon = "whaticon";

        public static string IxdetecWhenIcon = "calendaricon";

        public static string IxdetecWhereIcon = "whereicon";

        public static string IxdetecWhoIcon = "invitefriendsicon";

        public static string IxdetecPerimeterAction = "currentlocationicongreen";

        public static string IxdetecPerimeterDistanceIcon = "distanceicongreen";

        public static string NotificationOffIcon = "notification_officongrey";

        public static string NotificationOnIcon = "notification_onicongrey";

        public static string ShareIxdetecButton = "shareixdetecbuttom";

        public static string ShareIxdetecButtonActive = "shareixdetecbuttomactive";

        /// <summary>
        /// Each Valid entry is the matching base icon name from above with a color word appended,
        /// for example whaticon and whaticondarkblue.
        /// </summary>
        public static string IxdetecWhatIconValid = "whaticondarkblue";

        public static string IxdetecWhenIconValid = "calendariconorange";

        public static string IxdetecWhereIconValid = "whereiconblue";

        public static string IxdetecWhoIconValid = "invitefriendsiconred";        

        public static string FirstNameIcon = "firstnameicon";

        public static string LastNameIcon = "lastnameicon";

        public static string MailIcon = "emailicon";

        public static string NextIconGrey = "nexticongrey";

        public static string PasswordIcon = "passwordicon";

        public static string PhoneIcon = "mobilephoneicon";
    }
}
