using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PhoneStandIn;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>A phone storage folder of its own for one test, deleted afterwards.</summary>
	public sealed class TempStorage : IDisposable
	{
		public string Folder { get; } = Path.Combine(Path.GetTempPath(), "synetor-tests", Guid.NewGuid().ToString("N"));

		public PhoneHost Phone(string server = null)
		{
			return new PhoneHost(new PhoneHostOptions { StorageFolder = Folder, ServerUrl = server });
		}

		/// <summary>The text of an app setting as stored in the folder (settings.xml), null when absent.</summary>
		public string Setting(string key)
		{
			string path = Path.Combine(Folder, "settings.xml");
			if (!File.Exists(path))
			{
				return null;
			}
			XElement pair = XDocument.Load(path).Descendants().FirstOrDefault(e => e.Name.LocalName == "Key" && e.Value == key)?.Parent;
			return pair?.Elements().First(e => e.Name.LocalName == "Value").Value;
		}

		public void Dispose()
		{
			if (Directory.Exists(Folder))
			{
				Directory.Delete(Folder, true);
			}
		}

		/// <summary>Fails with the exceptions the app raised, if any.</summary>
		public static void NoExceptions(PhoneHost phone)
		{
			Assert.Empty(phone.Log.Where(l => l.StartsWith("exception:")));
		}
	}
}
