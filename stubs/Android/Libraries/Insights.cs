// Stand-in for Xamarin.Insights (the crash and usage reporting client): Initialize only notes the key;
// nothing is sent.
using Android.Content;

namespace Xamarin
{
    public static partial class Insights
    {
        public static bool IsInitialized { get; private set; }

        public static string ApiKey { get; private set; }

        public static void Initialize(string apiKey, Context appContext)
        {
            ApiKey = apiKey;
            IsInitialized = true;
        }
    }
}
