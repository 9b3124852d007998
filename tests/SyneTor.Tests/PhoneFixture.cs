using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using PhoneStandIn;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>A phone storage folder of its own for one test, deleted afterwards.</summary>
	public sealed class TempStorage : IDisposable
	{
		public string Folder { get; } = Path.Combine(Path.GetTempPath(), "synetor-tests", Guid.NewGuid().ToString("N"));

		/// <summary>A phone on this folder, pointed at the server, with the GPS position, microphone WAV, network and message box answers given.</summary>
		public PhoneHost Phone(string server = null, string position = null, string microphone = null, bool offline = false, params string[] answers)
		{
			return new PhoneHost(new PhoneHostOptions { StorageFolder = Folder, ServerUrl = server, Position = position, MicrophoneWav = microphone, Offline = offline, Answers = answers.ToList() });
		}

		/// <summary>The text of an app setting as stored in the folder (settings.xml), null when absent.</summary>
		public string Setting(string key)
		{
			string path = Path.Combine(Folder, "settings.xml");
			if (!File.Exists(path))
			{
				return null;
			}
			XDocument settings;
			try
			{
				settings = XDocument.Load(path);
			}
			catch (XmlException)
			{
				Thread.Sleep(100);	// read while the app was writing it
				settings = XDocument.Load(path);
			}
			XElement pair = settings.Descendants().FirstOrDefault(e => e.Name.LocalName == "Key" && e.Value == key)?.Parent;
			return pair?.Elements().First(e => e.Name.LocalName == "Value").Value;
		}

		/// <summary>The file in the folder for a server started with "--log", storage.RequestLog.</summary>
		public string RequestLog => Path.Combine(Directory.CreateDirectory(Folder).FullName, "requests.log");

		/// <summary>The requests (method and target) the server has written to RequestLog so far.</summary>
		public string[] Requests()
		{
			return File.Exists(RequestLog) ? File.ReadAllLines(RequestLog) : new string[0];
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
			Assert.DoesNotContain(phone.Log, l => l.StartsWith("exception:"));
		}
	}

	/// <summary>The user's steps that many tests take.</summary>
	public static class Steps
	{
		/// <summary>Launches a first run and accepts the welcome page, to the main page.</summary>
		public static void LaunchToMainPage(this PhoneHost phone)
		{
			phone.Launch();
			Assert.StartsWith("page: /View/MainPage.xaml", phone.Do("tap btnAccept"));
		}

		/// <summary>Types the query into the search box and presses Enter; the screen after.</summary>
		public static string Search(this PhoneHost phone, string query)
		{
			phone.Do("type txtSearch " + query);
			return phone.Do("key txtSearch Enter");
		}
	}
}
