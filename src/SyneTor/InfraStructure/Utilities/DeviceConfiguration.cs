/*
 * Static read-only facts about the device. Manufacturer, name, total memory and power source are
 * read from DeviceStatus on each call, while an OS version string and a low-memory flag are
 * computed once and cached in a private singleton. The low-memory check reads the app working-set
 * limit from device extended properties and falls back to a fixed value when that property is
 * unavailable.
 */
using System;
using Microsoft.Phone.Info;

namespace SyneTor.InfraStructure.Utilities
{
    public sealed class DeviceConfiguration
    {
        private static DeviceConfiguration deviceConfig = new DeviceConfiguration();
        
        /// <summary>
        /// -1 marks a value not yet read; any non-positive value triggers another lookup.
        /// </summary>
        long workingSetLimit = -1L;
        private string operatingSystemVersion;

        private static DeviceConfiguration DeviceConfig
        {
            get
            {
                return deviceConfig;
            }
        }

        public static string DeviceManufacturer
        {
            get
            {
                return DeviceStatus.DeviceManufacturer;
            }
        }

        public static string DeviceName
        {
            get
            {
                return  DeviceStatus.DeviceName;
            }
        }

        public static long DeviceTotalMemory
        {
            get
            {
                return DeviceStatus.DeviceTotalMemory;
            }
        }

        public static Microsoft.Phone.Info.PowerSource PowerSourceName
        {
            get
            {
                return DeviceStatus.PowerSource;
            }
        }

        public static string OSVersion
        {
            get
            {
                if (string.IsNullOrEmpty(DeviceConfig.operatingSystemVersion))
                {
                    // Joins the parts without separators, so 8.0.10211 becomes "8010211", and
                    // different versions can produce the same string.
                    DeviceConfig.operatingSystemVersion = Convert.ToString(Environment.OSVersion.Version.Major) +
                                                          Convert.ToString(Environment.OSVersion.Version.Minor) +
                                                          Convert.ToString(Environment.OSVersion.Version.Build);
                }
                return DeviceConfig.operatingSystemVersion;
            }
        }

        public static bool IsLowMemoryDevice
        {
            get
            {
                if (DeviceConfig.workingSetLimit <= 0L)
                {
                    try
                    {
                        DeviceConfig.workingSetLimit = (long)DeviceExtendedProperties.GetValue("ApplicationWorkingSetLimit");
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // When the property is missing, the code assumes 157286400 bytes (150 ×
                        // 1048576), which is above the threshold, so the device counts as not
                        // low-memory.
                        DeviceConfig.workingSetLimit = 157286400L;
                    }
                }
                // The threshold is 94371840 bytes (90 × 1048576); any limit below it marks a
                // low-memory device.
                return DeviceConfig.workingSetLimit < 94371840L;
            }
        }

    }
}
