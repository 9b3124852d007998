// Stand-in for the Windows Phone 8 platform, not the app: device facts, the network state the host
// sets (PhoneStandIn.Device.NetworkAvailable) and the phone's HttpUtility.
using System;

namespace Microsoft.Phone.Info
{
	public enum PowerSource
	{
		Battery = 0,
		External = 1,
	}

	public static class DeviceExtendedProperties
	{
		/// <summary>Throws ArgumentOutOfRangeException for a property the device doesn't have.</summary>
		public static object GetValue(string propertyName)
		{
			if (propertyName == "ApplicationWorkingSetLimit")
			{
				return DeviceStatus.ApplicationMemoryUsageLimit;
			}
			throw new ArgumentOutOfRangeException(nameof(propertyName));
		}
	}

	/// <summary>A 1 GB phone on battery.</summary>
	public static class DeviceStatus
	{
		public static PowerSource PowerSource => PowerSource.Battery;
		public static long ApplicationCurrentMemoryUsage => GC.GetTotalMemory(false);
		public static long ApplicationMemoryUsageLimit => 314572800L;
		public static long DeviceTotalMemory => 1073741824L;
		public static string DeviceManufacturer => "StandIn";
		public static string DeviceName => "PhoneStandIn";
	}
}

namespace Microsoft.Phone.Net.NetworkInformation
{
	public static class DeviceNetworkInformation
	{
		public static bool IsNetworkAvailable => PhoneStandIn.Device.NetworkAvailable;
		public static bool IsWiFiEnabled => PhoneStandIn.Device.NetworkAvailable;
		public static bool IsCellularDataEnabled => PhoneStandIn.Device.NetworkAvailable;
		public static bool IsCellularDataRoamingEnabled => false;
		public static string CellularMobileOperator => "StandIn";
	}
}

namespace System.Net
{
	public static class HttpUtility
	{
		public static string HtmlDecode(string html)
		{
			return WebUtility.HtmlDecode(html);
		}
	}
}
