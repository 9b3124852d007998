/*
 * Converts objects to and from XML text with XmlSerializer, choosing the serializer from the
 * object's runtime type. Serialize returns the written bytes as UTF-8 text.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SyneTor.Infrastructure.Utilities
{
  public class SyneTorXmlConverter
  {
    #region Xml to Object/Object to Xml conversions

    public static String Serialize<T>(T obj)
    {
      MemoryStream stream = new MemoryStream();
      XmlSerializer serializer = new XmlSerializer(obj.GetType());
      serializer.Serialize(stream, obj);
      byte[] json = stream.ToArray();
      stream.Close();
      return Encoding.UTF8.GetString(json, 0, json.Length);
    }

    public static T Deserialize<T>(String xml)
    {
      // T needs a public parameterless constructor; this instance only supplies the type and is
      // replaced by the parsed one.
      T obj = Activator.CreateInstance<T>();
      MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(xml));
      XmlSerializer serializer = new XmlSerializer(obj.GetType());
      obj = (T) serializer.Deserialize(memoryStream);
      memoryStream.Close();
      memoryStream.Dispose();
      return obj;
    }

    #endregion
  }
}
