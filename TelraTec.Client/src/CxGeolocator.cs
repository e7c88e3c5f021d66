/*
 * Supplies the device's current latitude and longitude through the geolocation plugin, and falls
 * back to fixed locations when no fix is obtained. GetCurrentLocation returns the simulator
 * location straight away on a simulator. Otherwise it starts the async GetLocation, waits on its
 * result and maps a null result to the default location.
 */
using System;
using System.Threading.Tasks;
using Geolocator.Plugin.Abstractions;
using Geolocator.Plugin;

namespace TelraTec.Client
{
    public class CxGeolocator : ICxGeolocator
    {
        #region Constants

        #endregion

        #region Fields

        #endregion

        #region Events

        #endregion

        #region Properties

        public CxLocation DefaultLocation => CxLocation.Default;

        public CxLocation SimulatorLocation => CxLocation.Simulator;

        #endregion

        #region Methods

        public CxLocation GetCurrentLocation()
        {
            if (!CxApp.DeviceInfo.IsSimulator)
            {
                // Reading Result below blocks the calling thread until the lookup finishes; the
                // ConfigureAwait(false) in GetLocation keeps its continuation from resuming on
                // this thread's captured context.
                var location = GetLocation();

                return location.Result == null ? CxLocation.Default : location.Result;
            }
            else
                return CxLocation.Simulator;
        }

        /// <summary>
        /// Returns null when geolocation is disabled, unavailable or yields no position, and the
        /// caller turns that into Default. If any step throws, it returns Simulator instead, so a
        /// failed lookup and a missing fix give different fallbacks.
        /// </summary>
        static async Task<CxLocation> GetLocation()
        {
            try
            {
                var locator = CrossGeolocator.Current;

                if (!locator.IsGeolocationEnabled)
                {
                    CxApp.Log.Debug("Geolocations not enabled.");
                    return null;
                }

                if (!locator.IsGeolocationAvailable)
                {
                    CxApp.Log.Debug("Geolocation not available.");
                    return null;
                }

                locator.DesiredAccuracy = 50;

                var position = await locator.GetPositionAsync(10000).ConfigureAwait(false);

                if (position != null)
                    return new CxLocation
                    {
                        Latitude = (float)position.Latitude,
                        Longitude = (float)position.Longitude,
                    };
                else
                    return null;
            }
            catch
            {
                CxApp.Log.Trace("Current location not available");

                return CxLocation.Simulator;
            }
        }	
        #endregion
    }
}
