// Stand-in for Mono.Android's Android.App.Application, Service and IntentService: the app process's context.
// Application.Context is the one the host (Android.Host.AndroidHost.Start) made.
using System;
using System.Threading;
using Android.Content;
using Android.Host;
using Android.Runtime;

namespace Android.App
{
    public partial class Application : ContextWrapper
    {
        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static new Context Context => AndroidHost.Application;

        /// <summary>Posts to the main thread's loop.</summary>
        public static SynchronizationContext SynchronizationContext => AndroidHost.MainLoop;
    }

    public abstract partial class Service : ContextWrapper
    {
        protected Service()
        {
        }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Application Application => AndroidHost.Application;
    }

    public abstract partial class IntentService : Service
    {
        protected IntentService()
        {
        }

        protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
