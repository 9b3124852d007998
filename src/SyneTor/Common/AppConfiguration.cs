using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Phone.Info;
using Microsoft.Xna.Framework;

namespace SyneTor.Common
{
    public sealed class AppConfiguration
    {
        /// <summary>
        /// Single instance that holds the cached values; the static properties reach it only
        /// through AppConfig.
        /// </summary>
        private static AppConfiguration appConfig = new AppConfiguration();
        
        private Version version;
        private string copyright;

        private static AppConfiguration AppConfig
        {
            get
            {
                return appConfig;
            }
        }

        public static long CurrentMemoryUsage
        {
            get
            {
                return DeviceStatus.ApplicationCurrentMemoryUsage;
            }
        }

        public static long MemoryUsageLimit
        {
            get
            {
                return DeviceStatus.ApplicationMemoryUsageLimit;
            }
        }

        public static Version Version
        {
            get
            {
                // Null means not yet read; the version is parsed once from the assembly's full
                // name and then reused.
                if (null == AppConfig.version)
                {
                    AppConfig.version = new AssemblyName(Assembly.GetExecutingAssembly().FullName).Version;
                }

                return AppConfig.version;
            }
        }
        public static string ApplicationId
        {
            get
            {
                using (Stream stream = TitleContainer.OpenStream("WMAppManifest.xml"))
                {
                    XElement document = XElement.Load(stream);

                    // Takes the ProductID of the first App element anywhere in the manifest; with
                    // no App element the result is null.
                    string id = (from app in document.Descendants("App")
                                 select app.Attribute("ProductID").Value).FirstOrDefault();
                    return id;
                }
            }
        }
        
        public static string Copyright
        {
            get
            {
                if (string.IsNullOrEmpty(AppConfig.copyright))
                {
                    object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                    // Expects the assembly to carry an AssemblyCopyrightAttribute; with none,
                    // attributes[0] throws IndexOutOfRangeException.
                    AppConfig.copyright = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
                }
                return AppConfig.copyright;
            }
        }

    }
}
