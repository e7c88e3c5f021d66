// Stand-in for Mono.Android's Android.OS.Bundle and IParcelable: a map of extras.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    public partial interface IParcelable : IJavaObject
    {
    }

    public sealed partial class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value as string : null;

        /// <summary>The Java object kept under the key; null for none (and, in this stand-in, for a string).</summary>
        public Java.Lang.Object Get(string key) => _values.TryGetValue(key, out var value) ? value as Java.Lang.Object : null;

        public void PutString(string key, string value) => _values[key] = value;

        public void PutParcelable(string key, IParcelable value) => _values[key] = value;
    }
}
