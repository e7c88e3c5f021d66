// Stand-in for Mono.Android's Android.Content.Intent share members: the send / sendto / chooser actions, the
// subject, text, intent and title extras, the MIME type, and Intent.CreateChooser (an intent is parcelable).
using Android.OS;

namespace Android.Content
{
    public partial class Intent : IParcelable
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        /// <summary>The MIME type, or null.</summary>
        public string Type { get; private set; }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        /// <summary>The chooser intent Android shows its app picker for: the target and the title as extras.</summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
        }
    }
}
