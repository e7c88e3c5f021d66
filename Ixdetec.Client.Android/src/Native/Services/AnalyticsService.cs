/*
 * Starts the analytics SDK once, from the app's shared settings, as the Xamarin.Forms dependency
 * registered for IAnalyticsService.
 */
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.ClientService;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Services.AnalyticsService))]
namespace Ixdetec.Client.Native.Services
{
    public class AnalyticsService : IAnalyticsService
    {
        public AnalyticsService()
        {
        }

        #region IAnalyticsService implementation

        public void Init ()
        {
            // Returns at once when the SDK is already started, so repeated Init calls do nothing.
            if (Xamarin.Insights.IsInitialized)
                return;
            // Starts only with loaded settings, the flag on and a non-empty key; otherwise nothing
            // starts and a later call may still start it.
            if (App.IxdetecService != null && App.IxdetecService.Settings != null && App.IxdetecService.Settings.UseXamarinInsights && !string.IsNullOrEmpty(App.IxdetecService.Settings.XamarinInsightsKey))
                Xamarin.Insights.Initialize(App.IxdetecService.Settings.XamarinInsightsKey, Forms.Context); 
        }

        #endregion
    }
}
