// Stand-in for Mono.Android's Android.Content.Res.Resources, Configuration and ScreenLayout, with
// Android.Util.DisplayMetrics: the screen of the host's device (a normal-size phone, 1080x1920 at density 3
// unless a test or the launcher sets otherwise) and the drawables it knows by name.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    [Flags]
    public enum ScreenLayout
    {
        SizeUndefined = 0,
        SizeSmall = 1,
        SizeNormal = 2,
        SizeLarge = 3,
        SizeXlarge = 4,
        SizeMask = 15,
    }

    public partial class Configuration : Java.Lang.Object
    {
        public Configuration()
        {
        }

        protected Configuration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
    }

    public partial class Resources : Java.Lang.Object
    {
        internal static Resources Host { get; set; } = new Resources();

        public Resources()
        {
        }

        protected Resources(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3, ScaledDensity = 3 };

        public Configuration Configuration { get; } = new Configuration();

        /// <summary>Resource ids by "type/name" (e.g. "drawable/accepticoncircle").</summary>
        public Dictionary<string, int> Identifiers { get; } = new Dictionary<string, int>();

        /// <summary>0 for a resource the host does not know, as on Android.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            return Identifiers.TryGetValue(defType + "/" + name, out var id) ? id : 0;
        }
    }
}

namespace Android.Util
{
    public partial class DisplayMetrics : Java.Lang.Object
    {
        public DisplayMetrics()
        {
        }

        protected DisplayMetrics(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public float Density { get; set; }
        public float ScaledDensity { get; set; }
        public int HeightPixels { get; set; }
        public int WidthPixels { get; set; }
    }
}
