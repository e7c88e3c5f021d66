/*
 * Groups the string keys used to tag analytics events into four nested static classes: Actions,
 * Categories, Labels and Screens. Each field's value is the same text as its field name, so
 * renaming a field does not change what it sends unless the value is edited too. The fields are
 * public static but neither const nor readonly, so any code can reassign one at runtime and every
 * later reader sees the new text. Nothing here records events; it only supplies the strings.
 */
namespace Ixdetec.Client.ClientService.Style
{
    public static class Analytics
    {
        public static class Actions
        {
            public static string Cancel = "Cancel";

            public static string Commit = "Commit";

            public static string Copy = "Copy";

            public static string Edit = "Edit";

            public static string Navigate = "Navigate";

            public static string Save = "Save";

            public static string Sync = "Sync";

            public static string Share = "Share";
        }

        /// <summary>
        /// Holds just two values, System and UserAction.
        /// </summary>
        public static class Categories
        {
            public static string System = "System";

            public static string UserAction = "UserAction";
        }

        /// <summary>
        /// Several values here repeat values in Screens (DescriptionSelect, IxdetecAdd,
        /// IxdetecCopy, IxdetecEdit, LocationSelect, UserDetail), so a recorded string alone does
        /// not show which group it came from; the kind of event has to travel with it.
        /// </summary>
        public static class Labels
        {
            public static string CalendarItem = "CalendarItem";

            public static string Contact = "Contact";

            public static string DateTimeSelect = "DateTimeSelect";

            public static string DescriptionSelect = "DescriptionSelect";

            public static string Ixdetec = "Ixdetec";

            public static string IxdetecAdd = "IxdetecAdd";

            public static string IxdetecCopy = "IxdetecCopy";

            public static string IxdetecEdit = "IxdetecEdit";

            public static string IxdetecMute = "IxdetecMute";

            public static string Error = "Error";

            public static string FacebookContact = "FacebookContact";

            public static string LocationSelect = "LocationSelect";

            public static string Notification = "Notification";

            public static string PhoneContact = "PhoneContact";

            public static string PushNotification = "PushNotification";

            public static string UserAvatar = "UserAvatar";

            public static string UserLanguage = "UserLanguage";

            public static string UserLogin = "UserLogin";

            public static string UserLogout = "UserLogout";

            public static string UserPassword = "UserPassword";

            public static string UserRegistration = "UserRegistration";

            public static string UserDetail = "UserDetail";

            public static string MenuAbout = "MenuAbout";

            public static string MenuTellFriend = "MenuTellFriend";

            public static string Activity = "Activity";
        }

        /// <summary>
        /// Keep each value unique within this class, since two screens sharing the same text would
        /// be indistinguishable to whatever receives them.
        /// </summary>
        public static class Screens
        {
            public static string About = "About";

            public static string ContactAdd = "ContactAdd";

            public static string ContactSelect = "ContactSelect";

            public static string ContactsAddExtra = "ContactsAddExtra";

            public static string DescriptionSelect = "DescriptionSelect";

            public static string IxdetecAdd = "IxdetecAdd";

            public static string IxdetecCopy = "IxdetecCopy";

            public static string IxdetecDetail = "IxdetecDetail";

            public static string IxdetecEdit = "IxdetecEdit";

            public static string IxdetecInviteesShow = "IxdetecInviteesShow";

            public static string Feedback = "Feedback";

            public static string Help = "Help";

            public static string LocationSelect = "LocationSelect";

            public static string LocationShow = "LocationShow";

            public static string NotificationsShow = "NotificationsShow";

            public static string StartDateSelect = "StartDateSelect";

            public static string TellAFriend = "TellAFriend";

            public static string UserChangeAvatar = "UserChangeAvatar";

            public static string UserChangePassword = "UserChangePassword";

            public static string UserDetail = "UserDetail";

            public static string UserRegister = "UserRegister";

            public static string UserSelectLanguage = "UserSelectLanguage";

            public static string UserSignIn = "UserSignIn";
        }
    }
}
