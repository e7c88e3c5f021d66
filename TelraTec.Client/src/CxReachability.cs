/*
 * Tracks whether the device has a Wi-Fi, carrier-data or no connection, and raises
 * ReachabilityChanged when that changes. The constructor reads the current state from the
 * ConnectivityManager and then registers OnNetworkChange as the static handler that
 * NetworkConnectionBroadcastReceiver calls on each connectivity broadcast. NetworkStatus reports
 * the detected status unless ManualNetworkStatus has been set to a value other than NotSet.
 */
using System;
using Android.Net;
using Android.App;
using Android.Content;

namespace TelraTec.Client
{
    public class CxReachability : ICxReachability
    {
        #region Constants
        #endregion

        #region Fields

        CxReachabilityNetworkStatus _manualNetworkStatus;
        /// <summary>
        /// Written by SetCurrentStatus at construction and by OnNetworkChange afterwards; read only
        /// through NetworkStatus.
        /// </summary>
        CxReachabilityNetworkStatus _status;

        #endregion

        #region Events
        public event EventHandler ReachabilityChanged;
        #endregion

        #region Properties

        public string HostName { get; set; }

        public CxReachabilityNetworkStatus ManualNetworkStatus
        {
            get { return _manualNetworkStatus; }
            set
            {
                // Assigning the same value again returns here, so the event fires only when the
                // manual status actually changes.
                if (_manualNetworkStatus == value)
                    return;

                _manualNetworkStatus = value;

                if (ReachabilityChanged != null)
                    ReachabilityChanged(this, EventArgs.Empty);
            }
        }

        public CxReachabilityNetworkStatus NetworkStatus
        {
            get
            {
                // Any value other than NotSet (no manual status, the default) overrides the detected status.
                if (ManualNetworkStatus == CxReachabilityNetworkStatus.NotSet)
                    return _status;

                return ManualNetworkStatus;
            }
        }
        #endregion

        #region Methods

        public CxReachability()
        {
            SetCurrentStatus();

            // OnChange is static, so constructing another CxReachability replaces this handler and
            // only the latest instance receives broadcasts.
            NetworkConnectionBroadcastReceiver.OnChange = OnNetworkChange;
        }

        /// <summary>
        /// A null or disconnected network always yields NotReachable; otherwise the network type
        /// decides through ConvertStatus. ReachabilityChanged is raised on every broadcast, even
        /// when _status ends up unchanged.
        /// </summary>
        void OnNetworkChange(NetworkInfo network)
        {
            if (network == null || !network.IsConnected)
                _status = CxReachabilityNetworkStatus.NotReachable;
            else
                ConvertStatus(network.Type);

            if (ReachabilityChanged != null)
                ReachabilityChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Wi-Fi maps to the Wi-Fi status, the mobile variants and WiMAX map to carrier data, and
        /// any other type, for example Ethernet or Bluetooth, becomes NotReachable.
        /// </summary>
        void ConvertStatus(ConnectivityType status)
        {
            switch (status)
            {
                case ConnectivityType.Wifi:
                    _status = CxReachabilityNetworkStatus.ReachableViaWiFiNetwork;
                    break;
                case ConnectivityType.Mobile:
                case ConnectivityType.Wimax:
                case ConnectivityType.MobileDun:
                case ConnectivityType.MobileHipri:
                case ConnectivityType.MobileMms:
                case ConnectivityType.MobileSupl:
                    _status = CxReachabilityNetworkStatus.ReachableViaCarrierDataNetwork;
                    break;
                default:
                    _status = CxReachabilityNetworkStatus.NotReachable;
                    break;
            }
        }

        /// <summary>
        /// Answers from the active network only: true when there is one and it is connected, false
        /// when it is missing or disconnected.
        /// </summary>
        public bool IsHostReachable(string host)
        {
            var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService("connectivity");
            var networkInfo = connectivityManager.ActiveNetworkInfo;
            if (networkInfo != null && networkInfo.IsConnected)
                return true;

            return false;
        }

        /// <summary>
        /// Runs once from the constructor; if the service lookup or a query throws, the error is
        /// logged and _status keeps the value it already had.
        /// </summary>
        void SetCurrentStatus()
        {
            try
            {
                var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService("connectivity");

                // GetNetworkInfo returns null for a missing radio, which counts as not connected.
                // Wi-Fi is checked last, so it wins when both are connected.
                // If neither is connected, the status is NotReachable.
                var gprs = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile)?.GetState();
                if (gprs == NetworkInfo.State.Connected)
                {
                    _status = CxReachabilityNetworkStatus.ReachableViaCarrierDataNetwork;
                }
                else
                {
                    _status = CxReachabilityNetworkStatus.NotReachable;
                }

                var wifi = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi)?.GetState();
                if (wifi == NetworkInfo.State.Connected)
                {
                    _status = CxReachabilityNetworkStatus.ReachableViaWiFiNetwork;
                }
            }
            catch (Exception exception)
            {
                CxApp.Log.Error(exception);
            }
        }

        #endregion
    }

    [BroadcastReceiver(Enabled = true, Label = "Network Status Receiver")]
    [IntentFilter(new[] { "android.net.conn.CONNECTIVITY_CHANGE" })]
    public class NetworkConnectionBroadcastReceiver : BroadcastReceiver
    {
        #region Properties

        internal static Action<NetworkInfo> OnChange
        {
            get;
            set;
        }
        #endregion

        public override void OnReceive(Context context, Intent intent)
        {
            // Broadcasts with no extras, or arriving before any CxReachability has registered a
            // handler, are dropped without notifying anyone.
            if (intent.Extras == null || OnChange == null)
                return;

            var networkInfo = intent.Extras.Get("networkInfo") as NetworkInfo;

            // A null networkInfo indicates that a network change has occurred but there is no network
            // available; OnChange reports it as NotReachable.
            OnChange(networkInfo);
        }
    }
}
