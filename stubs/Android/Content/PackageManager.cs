// Stand-in for Mono.Android's Android.Content.PM.PackageManager, ApplicationInfo, PackageInfo and
// PackageInfoFlags. The one installed package is the app, with the host's label and version name.
using System;
using Android.Host;
using Android.Runtime;

namespace Android.Content.PM
{
    /// <summary>
    /// Every lookup passes its package name through Check, so only the app's own package resolves
    /// and any other name throws NameNotFoundException.
    /// </summary>
    [Flags]
    public enum PackageInfoFlags
    {
        MetaData = 128,
    }

    public partial class ApplicationInfo : Java.Lang.Object
    {
        public ApplicationInfo()
        {
        }

        protected ApplicationInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string PackageName { get; set; }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public PackageInfo()
        {
        }

        protected PackageInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    public partial class PackageManager : Java.Lang.Object
    {
        internal PackageManager()
        {
        }

        protected PackageManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            Check(packageName);
            return new ApplicationInfo { PackageName = packageName };
        }

        public string GetApplicationLabel(ApplicationInfo info)
        {
            // Unlike Android, whose getApplicationLabel does not throw NameNotFoundException, an
            // info naming another package throws here.
            Check(info.PackageName);
            return AndroidHost.Label;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            Check(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = AndroidHost.VersionName };
        }

        private static void Check(string packageName)
        {
            if (packageName != AndroidHost.PackageName)
                throw new NameNotFoundException(packageName);
        }

        public partial class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}
