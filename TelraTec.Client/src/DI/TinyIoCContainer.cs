using System;
using System.Collections.Generic;

namespace TelraTec.Client.DI
{
    /// <summary>
    /// The app-wide container: a type is registered by its concrete class and resolved by the same
    /// class. A registration makes a new instance on each Resolve until AsSingleton() is called
    /// on it; from then on every Resolve returns the one instance made on first use.
    /// </summary>
    public sealed class TinyIoCContainer
    {
        private readonly object _lock = new object();
        private readonly Dictionary<Type, RegisterOptions> _registrations = new Dictionary<Type, RegisterOptions>();

        public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

        /// <summary>
        /// Registers <typeparamref name="T"/>, replacing an earlier registration of the same type.
        /// </summary>
        public RegisterOptions Register<T>() where T : class
        {
            var options = new RegisterOptions(typeof(T));
            lock (_lock)
            {
                _registrations[typeof(T)] = options;
            }
            return options;
        }

        /// <summary>
        /// Throws InvalidOperationException when <typeparamref name="T"/> was never registered.
        /// </summary>
        public T Resolve<T>() where T : class
        {
            RegisterOptions options;
            lock (_lock)
            {
                if (!_registrations.TryGetValue(typeof(T), out options))
                {
                    throw new InvalidOperationException("Type not registered: " + typeof(T).FullName);
                }
            }
            return (T)options.GetInstance();
        }

        public sealed class RegisterOptions
        {
            private readonly Type _type;
            private readonly object _lock = new object();
            private bool _singleton;
            private object _instance;

            internal RegisterOptions(Type type)
            {
                _type = type;
            }

            public RegisterOptions AsSingleton()
            {
                _singleton = true;
                return this;
            }

            internal object GetInstance()
            {
                if (!_singleton)
                {
                    return Activator.CreateInstance(_type, true);
                }
                lock (_lock)
                {
                    return _instance ?? (_instance = Activator.CreateInstance(_type, true));
                }
            }
        }
    }
}
