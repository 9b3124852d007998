/*
 * Wraps DeviceNetworkInformation in static properties. IsNetworkAvailable polls for up to about
 * two seconds before reporting no network; the other properties return the current values
 * directly.
 */
using System.Threading;
using Microsoft.Phone.Net.NetworkInformation;

namespace SyneTor.InfraStructure.Utilities
{
    public sealed class NetworkAvailability
    {
        public static bool IsNetworkAvailable
        {
            get
            {

                // Up to 20 tries of 100 ms each, so the getter can block the calling thread for
                // about 2 seconds while offline.
                int retry = 20;
                // The loop stops as soon as the network reports available, which leaves retry
                // above zero in that case.
                while (!DeviceNetworkInformation.IsNetworkAvailable && retry > 0)
                {
                    Thread.Sleep(100);
                    retry--;
                }

                // After the last sleep the network is read once more.
                return retry != 0 || DeviceNetworkInformation.IsNetworkAvailable;
            }
        }

        public static bool IsWiFiEnabled
        {
            get
            {
                return DeviceNetworkInformation.IsWiFiEnabled;
            }
        }

        public static bool IsCellularDataEnabled
        {
            get
            {
                return DeviceNetworkInformation.IsCellularDataEnabled;
            }
        }

        public static bool IsCellularDataRoamingEnabled
        {
            get
            {
                return DeviceNetworkInformation.IsCellularDataRoamingEnabled;
            }
        }

        public static string Operator
        {
            get
            {
                return DeviceNetworkInformation.CellularMobileOperator;
            }
        }

    }
}
