using System.Runtime.CompilerServices;

// The tests run SplashActivity.OnCreate behind its licence check, which sets FacebookService's internal activity and callback.
[assembly: InternalsVisibleTo("Ixdetec.Tests")]
