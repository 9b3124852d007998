// Stand-in for the Windows Phone 8 platform, not the app: the app's settings dictionary, kept in
// settings.xml in the folder the host names (PhoneStandIn.Device.StorageFolder), or in memory only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Runtime.Serialization;
using System.Xml;

namespace System.IO.IsolatedStorage
{
	public sealed class IsolatedStorageSettings
	{
		static IsolatedStorageSettings applicationSettings;
		readonly Dictionary<string, object> values;

		IsolatedStorageSettings(Dictionary<string, object> values)
		{
			this.values = values;
		}

		/// <summary>Loaded from the storage folder on first use.</summary>
		public static IsolatedStorageSettings ApplicationSettings => applicationSettings ??= new IsolatedStorageSettings(Load());

		/// <summary>Host hook: saves the settings if the app has used them; the phone does so on Deactivated and Closing.</summary>
		internal static void SaveApplicationSettings() => applicationSettings?.Save();

		public object this[string key]
		{
			get => values[key];
			set => values[key] = value;
		}

		public bool Contains(string key) => values.ContainsKey(key);
		public void Add(string key, object value) => values.Add(key, value);
		public bool Remove(string key) => values.Remove(key);
		public void Clear() => values.Clear();

		static string FilePath => PhoneStandIn.Device.StorageFolder == null ? null : Path.Combine(PhoneStandIn.Device.StorageFolder, "settings.xml");

		// File layout: <Settings><Type>assembly-qualified name</Type>...<the dictionary/></Settings>;
		// the types are the values' runtime types, given to the serializer as known types.
		public void Save()
		{
			string path = FilePath;
			if (path == null)
			{
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			List<Type> types = values.Values.Where(v => v != null).Select(v => v.GetType()).Distinct().ToList();
			using (XmlWriter w = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
			{
				w.WriteStartElement("Settings");
				foreach (Type t in types)
				{
					w.WriteElementString("Type", t.AssemblyQualifiedName);
				}
				new DataContractSerializer(typeof(Dictionary<string, object>), types).WriteObject(w, values);
				w.WriteEndElement();
			}
		}

		static Dictionary<string, object> Load()
		{
			string path = FilePath;
			if (path == null || !File.Exists(path))
			{
				return new Dictionary<string, object>();
			}
			using (XmlReader r = XmlReader.Create(path))
			{
				r.ReadStartElement("Settings");
				List<Type> types = new List<Type>();
				while (r.IsStartElement("Type"))
				{
					types.Add(Type.GetType(r.ReadElementContentAsString(), FindAssembly, null, true));
				}
				return (Dictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>), types).ReadObject(r);
			}
		}

		// The app is loaded beside this stand-in in one AssemblyLoadContext per run: look there.
		static Assembly FindAssembly(AssemblyName name)
		{
			AssemblyLoadContext alc = AssemblyLoadContext.GetLoadContext(typeof(IsolatedStorageSettings).Assembly);
			return alc.Assemblies.FirstOrDefault(a => a.GetName().Name == name.Name) ?? alc.LoadFromAssemblyName(name);
		}
	}
}
