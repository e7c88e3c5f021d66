// Stand-in for Mono.Android's Android.Provider: Settings.Secure (android_id is the host's), the
// ContactsContract data table with the columns and MIME types of emails, phones and structured names, and
// CalendarContract.Events. Column names and URIs are Android's.
using System;
using Android.Content;
using Android.Host;

namespace Android.Provider
{
    public partial class Settings : Java.Lang.Object
    {
        public partial class Secure : Java.Lang.Object
        {
            public const string AndroidId = "android_id";

            /// <summary>The host's android_id; null for other names.</summary>
            public static string GetString(ContentResolver resolver, string name)
            {
                // The resolver is ignored and only android_id gets an answer, whereas Android
                // reads any name from its secure settings table.
                return name == AndroidId ? AndroidHost.AndroidId : null;
            }
        }
    }

    public sealed partial class CalendarContract : Java.Lang.Object
    {
        public sealed partial class Events : Java.Lang.Object
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");
        }
    }

    public enum EmailDataKind
    {
        Custom = 0,
        Home = 1,
        Work = 2,
        Other = 3,
        Mobile = 4,
    }

    /// <summary>
    /// This enum has fewer kinds than Android's, which also has 4 to 6 and values above 7, so a
    /// phone row of such a type has no named member here.
    /// </summary>
    public enum PhoneDataKind
    {
        Custom = 0,
        Home = 1,
        Mobile = 2,
        Work = 3,
        Other = 7,
    }

    public sealed partial class ContactsContract : Java.Lang.Object
    {
        public sealed partial class Data : Java.Lang.Object
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.contacts/data");

            public const string RawContactId = InterfaceConsts.RawContactId;
            public const string PhotoThumbUri = "photo_thumb_uri";

            public static partial class InterfaceConsts
            {
                public const string Mimetype = "mimetype";
                public const string RawContactId = "raw_contact_id";
            }
        }

        public sealed partial class CommonDataKinds : Java.Lang.Object
        {
            public sealed partial class Email : Java.Lang.Object
            {
                public const string ContentItemType = "vnd.android.cursor.item/email_v2";

                public static partial class InterfaceConsts
                {
                    public const string Data1 = "data1";
                    public const string Data2 = "data2";
                    public const string InVisibleGroup = "in_visible_group";
                    public const string RawContactId = "raw_contact_id";
                    public const string InDefaultDirectory = "in_default_directory";
                }
            }

            public sealed partial class Phone : Java.Lang.Object
            {
                public const string ContentItemType = "vnd.android.cursor.item/phone_v2";

                public static partial class InterfaceConsts
                {
                    public const string Number = "data1";
                    public const string Type = "data2";
                    public const string NormalizedNumber = "data4";
                }
            }

            public sealed partial class StructuredName : Java.Lang.Object
            {
                public const string ContentItemType = "vnd.android.cursor.item/name";
                public const string GivenName = "data2";
                public const string FamilyName = "data3";
            }
        }
    }
}
