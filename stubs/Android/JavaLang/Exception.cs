// Stand-in for Mono.Android's Java.Lang.Throwable and Java.Lang.Exception: .NET exceptions standing for
// Java ones.
using System;

namespace Java.Lang
{
    public partial class Throwable : System.Exception
    {
        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }
    }

    public partial class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }
}

namespace Android.Runtime
{
    /// <summary>Stand-in for Mono.Android's AndroidEnvironment: the hook for exceptions thrown in Java code.</summary>
    public static partial class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static void Reset() => UnhandledExceptionRaiser = null;

        /// <summary>Raises UnhandledExceptionRaiser, as Android does; true when a handler handled it.</summary>
        public static bool RaiseUnhandled(System.Exception exception)
        {
            var args = new RaiseThrowableEventArgs(exception);
            UnhandledExceptionRaiser?.Invoke(null, args);
            return args.Handled;
        }
    }

    public partial class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(System.Exception exception)
        {
            Exception = exception;
        }

        public System.Exception Exception { get; }

        public bool Handled { get; set; }
    }

    /// <summary>Stand-in for Mono.Android's ResourceIdManager: the ids in Resource.Designer files are final here.</summary>
    public static partial class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
