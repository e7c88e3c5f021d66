// Stand-in for Mono.Android's Android.Util.Log (written to standard error) and Base64, and Java.Util.Locale.
using System;
using System.Globalization;

namespace Android.Util
{
    public sealed partial class Log : Java.Lang.Object
    {
        public static int Info(string tag, string msg)
        {
            Console.Error.WriteLine("I/" + tag + ": " + msg);
            return 0;
        }
    }

    [Flags]
    public enum Base64Flags
    {
        Default = 0,
        NoWrap = 2,
    }

    public partial class Base64 : Java.Lang.Object
    {
        /// <summary>Default adds a line break after every 76 characters and at the end, as Android's does.</summary>
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            var text = Convert.ToBase64String(input);
            if ((flags & Base64Flags.NoWrap) != 0)
                return text;
            var wrapped = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i += 76)
                wrapped.Append(text, i, Math.Min(76, text.Length - i)).Append('\n');
            return wrapped.ToString();
        }
    }
}

namespace Java.Util
{
    public sealed partial class Locale : Java.Lang.Object
    {
        private readonly CultureInfo _culture;

        private Locale(CultureInfo culture)
        {
            _culture = culture;
        }

        public static Locale Default => new Locale(CultureInfo.CurrentCulture);

        /// <summary>The two-letter language code ("" for the invariant culture).</summary>
        public string Language => _culture.TwoLetterISOLanguageName == "iv" ? "" : _culture.TwoLetterISOLanguageName;
    }
}
