// Stand-in for Xamarin.Forms.Forms of the Xamarin.Forms Android platform (Init, Context,
// SetTitleBarVisibility): Init puts the headless platform in place (Device.PlatformServices, Device.Info,
// the idiom from the screen size, the system resources provider) and registers with DependencyService every
// class named by an [assembly: Dependency(typeof(X))] in the loaded assemblies.
using System;
using System.Linq;
using System.Reflection;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public enum AndroidTitleBarVisibility
    {
        Default = 0,
        Never = 1,
    }

    public static partial class Forms
    {
        private static readonly MethodInfo RegisterMethod = typeof(DependencyService).GetMethods()
            .Single(m => m.Name == nameof(DependencyService.Register) && m.GetGenericArguments().Length == 1);

        public static global::Android.Content.Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static AndroidTitleBarVisibility TitleBarVisibility { get; private set; }

        public static void Init(global::Android.Content.Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            var size = activity.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask;
            Device.SetIdiom(size >= ScreenLayout.SizeLarge ? TargetIdiom.Tablet : TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                foreach (var attribute in assembly.GetCustomAttributesData().Where(a => a.AttributeType == typeof(DependencyAttribute)))
                    RegisterMethod.MakeGenericMethod((Type)attribute.ConstructorArguments[0].Value).Invoke(null, null);
            }
            IsInitialized = true;
        }

        public static void SetTitleBarVisibility(AndroidTitleBarVisibility visibility)
        {
            TitleBarVisibility = visibility;
        }
    }
}
