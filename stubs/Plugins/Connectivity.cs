// Stands in for the Xam.Plugin.Connectivity package (namespace Plugin.Connectivity):
// CrossConnectivity.Current.IsConnected is false when the setting GARMERO_OFFLINE is 1, else true
// when a network interface of this machine is up (loopback counts).
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    public class ConnectivityImplementation
    {
        public bool IsConnected
        {
            get
            {
                if (Environment.GetEnvironmentVariable("GARMERO_OFFLINE") == "1")
                {
                    return false;
                }
                return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
                    || n.NetworkInterfaceType == NetworkInterfaceType.Loopback);
            }
        }
    }
}
