using Xunit;

namespace Ixdetec.Tests.Droid
{
    /// <summary>
    /// Tests that set up the Android host stand-in (Android.Host.AndroidHost.Start) share one process-wide
    /// host, so they run one at a time. Use [Collection(AndroidHostCollection.Name)] on any test class that does.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class AndroidHostCollection
    {
        public const string Name = "Android host";
    }
}
