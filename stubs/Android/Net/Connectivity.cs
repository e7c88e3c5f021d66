// Stand-in for Mono.Android's Android.Net.ConnectivityManager, NetworkInfo and ConnectivityType. The
// networks and their state are the host's (Android.Host.AndroidHost.SetNetwork); the active network is the
// connected Wi-Fi, else the connected mobile network, else none.
using System;
using System.Linq;
using Android.Host;
using Android.OS;
using Android.Runtime;

namespace Android.Net
{
    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
        MobileMms = 2,
        MobileSupl = 3,
        MobileDun = 4,
        MobileHipri = 5,
        Wimax = 6,
        Bluetooth = 7,
        Dummy = 8,
        Ethernet = 9,
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
        public const string ExtraNetworkInfo = "networkInfo";

        internal ConnectivityManager()
        {
        }

        protected ConnectivityManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                // A connected network of another type counts only when neither Wi-Fi nor mobile is
                // connected, whereas Android reports whichever network the system has made its
                // default.
                foreach (var type in new[] { ConnectivityType.Wifi, ConnectivityType.Mobile }.Concat(AndroidHost.Networks.Keys))
                {
                    if (AndroidHost.Networks.TryGetValue(type, out var connected) && connected)
                        return new NetworkInfo(type, true);
                }
                return null;
            }
        }

        /// <summary>Null for a network the device does not have.</summary>
        public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
        {
            return AndroidHost.Networks.TryGetValue(networkType, out var connected) ? new NetworkInfo(networkType, connected) : null;
        }
    }

    public partial class NetworkInfo : Java.Lang.Object, IParcelable
    {
        public NetworkInfo(ConnectivityType type, bool connected)
        {
            Type = type;
            IsConnected = connected;
        }

        protected NetworkInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool IsConnected { get; }

        public ConnectivityType Type { get; }

        /// <summary>
        /// Only Connected or Disconnected come from this stub, whereas Android's NetworkInfo can
        /// also report Connecting, Suspended, Disconnecting or Unknown.
        /// </summary>
        public State GetState() => IsConnected ? State.Connected : State.Disconnected;

        public enum State
        {
            Connecting = 0,
            Connected = 1,
            Suspended = 2,
            Disconnecting = 3,
            Disconnected = 4,
            Unknown = 5,
        }
    }
}
