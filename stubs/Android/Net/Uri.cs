// Stand-in for Mono.Android's Android.Net.Uri: a parsed URI string.
using System;
using Android.Runtime;

namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        protected Uri()
        {
        }

        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static Uri Parse(string uriString)
        {
            if (uriString == null)
                throw new ArgumentNullException(nameof(uriString));
            // Keeps the text unparsed; only ToString gives anything back.
            return new StringUri(uriString);
        }

        private sealed class StringUri : Uri
        {
            private readonly string _value;

            public StringUri(string value)
            {
                _value = value;
            }

            public override string ToString() => _value;
        }
    }
}
