using System.IO.IsolatedStorage;

namespace SyneTor.InfraStructure.Utilities.DataStorage
{   
    /// <summary>
    /// Persistent Data Storage
    /// </summary>
    public sealed class PersistentDataStorage
    {
        /// <summary>
        /// Store something
        /// </summary>
        public static bool Insert(string token, object data)
        {
            // Null is refused and reported as false, so a key cannot be set to null; use Remove
            // instead.
            if (null == data)
            {
                return false;
            }
            
            // IsolatedStorageSettings keeps values across app restarts.
            IsolatedStorageSettings appStorage = IsolatedStorageSettings.ApplicationSettings;
            
            if (appStorage.Contains(token))
                appStorage[token] = data;
            else
                appStorage.Add(token, data);
            // Saved immediately, so the value survives even if the app ends abruptly.
            appStorage.Save();
            
            return true;
        }

        /// <summary>
        /// Read something
        /// </summary>
        public static T Select<T>(string token)
        {
            IsolatedStorageSettings appStorage = IsolatedStorageSettings.ApplicationSettings;

            if (!appStorage.Contains(token))
            {
                // A missing key gives default(T); for value types this looks the same as a stored
                // zero or false.
                return default(T);
            }

            // Throws InvalidCastException when the stored value is not a T.
            return (T)appStorage[token];
        }

        /// <summary>
        /// Contains a value or not
        /// </summary>
        public static bool Contains(string token)
        {
            IsolatedStorageSettings appStorage = IsolatedStorageSettings.ApplicationSettings;
            return appStorage.Contains(token);
        }

        /// <summary>
        /// Removing a value
        /// </summary>
        /// <param name="token">Value's key</param>
        /// <returns>Is something removed from storage or not.</returns>
        public static bool Remove(string token)
        {
            IsolatedStorageSettings appStorage = IsolatedStorageSettings.ApplicationSettings;

            if (appStorage.Contains(token))
            {
                // Unlike Insert, no Save follows, so the removal is written only when the settings
                // are next saved.
                appStorage.Remove(token);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Remove all backed up values
        /// </summary>
        public static void Clear()
        {
            // Also unsaved here, and it wipes every application setting, not only the ones written
            // through this class.
            IsolatedStorageSettings.ApplicationSettings.Clear();
        }
    }
}
