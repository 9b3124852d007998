using System.Collections.Generic;
using Microsoft.Phone.Shell;

namespace SyneTor.InfraStructure.Utilities.DataStorage
{
    /// <summary>
    /// Values live in PhoneApplicationService.Current.State. They survive deactivation and
    /// tombstoning but are lost when the app closes.
    /// </summary>
    public class TransientDataStorage
    {
        /// <summary>
        /// Store something
        /// </summary>
        /// <param name="token">Value's key</param>
        /// <param name="data">Value to store</param>
        /// <returns>Data stored or not</returns>
        public static bool Insert(string token, object data)
        {
            // Null is refused and reported as false.
            if (null == data)
            {
                return false;
            }

            // Stored values must be serializable, or saving the state on deactivation fails.
            IDictionary<string, object> appStorage = PhoneApplicationService.Current.State;

            if (appStorage.ContainsKey(token))
                appStorage[token] = data;
            else
                appStorage.Add(token, data);

            return true;
        }
        /// <summary>
        /// Read something
        /// </summary>
        /// <typeparam name="T">Value type</typeparam>
        /// <param name="token">Value's key</param>
        /// <returns>Value in requestes type</returns>
        public static T Select<T>(string token)
        {
            IDictionary<string, object> appStorage = PhoneApplicationService.Current.State;

            if (!appStorage.ContainsKey(token))
            {
                // A missing key gives default(T), as in PersistentDataStorage.
                return default(T);
            }

            // Throws InvalidCastException when the stored value is not a T.
            return (T)appStorage[token];
        }

        /// <summary>
        /// Removing a value
        /// </summary>
        /// <param name="token">Value's key</param>
        /// <returns>Is something removed from storage or not.</returns>
        public static bool Remove(string token)
        {
            IDictionary<string, object> appStorage = PhoneApplicationService.Current.State;

            if (appStorage.ContainsKey(token))
            {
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
            // Clears every state entry, including entries written by pages directly.
            PhoneApplicationService.Current.State.Clear();
        }
    }
}
