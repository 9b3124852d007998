using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Json;

namespace SyneTor.InfraStructure.Utilities
{
    //A Utility class to provide following functions:
    //object to Json converstion
    //Json to Object 
    //Both can be used for AJAX and scriptnotify calls.
    public class SyneTorJsonConverter
    {
        /// <summary>
        /// Uses the runtime type of obj, so a subclass instance is written with its own members;
        /// null obj throws.
        /// </summary>
        public static string Serialize<T>(T obj) {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            MemoryStream memoryStream = new MemoryStream();
            serializer.WriteObject(memoryStream, obj);
            byte[] json = memoryStream.ToArray();
            memoryStream.Close();
            return Encoding.UTF8.GetString(json, 0, json.Length);
        }

        public static T Deserialize<T>(string json) {

            // The instance exists only to read its runtime type and is replaced by the
            // deserialized one, so T needs a public parameterless constructor.
            T obj = Activator.CreateInstance<T>();

            // The text is fed to the reader as UTF-16 bytes, which the JSON reader detects from
            // the data.
            MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(json));

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());

            obj = (T)serializer.ReadObject(memoryStream);

            memoryStream.Close();

            memoryStream.Dispose();

            return obj;
        }
    }
}
