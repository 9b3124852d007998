// The phone's part: launches the app in the phone stand-in (PhoneStandIn.PhoneHost) and passes the
// input lines typed on stdin to it, printing what the app reports and the screen after each line.
// Options: --storage DIR, --server URL, --microphone FILE.wav, --position LAT,LON, --offline,
// --answer OK|Cancel (repeatable). Input lines: see stubs/WindowsPhone/PhoneHost.cs
// (e.g. "type txtSearch weather", "key txtSearch Enter", "tap btnAccept", "back", "tombstone").
using System;
using System.IO;
using PhoneStandIn;

namespace Phone
{
	static class Program
	{
		static int Main(string[] args)
		{
			var options = new PhoneHostOptions
			{
				StorageFolder = Path.Combine(Path.GetTempPath(), "synetor-phone"),
				Output = line => Console.WriteLine("> " + line),
			};
			for (int i = 0; i < args.Length; i++)
			{
				string next = i + 1 < args.Length ? args[i + 1] : null;
				switch (args[i])
				{
					case "--storage": options.StorageFolder = next; i++; break;
					case "--server": options.ServerUrl = next; i++; break;
					case "--microphone": options.MicrophoneWav = next; i++; break;
					case "--position": options.Position = next; i++; break;
					case "--answer": options.Answers.Add(next); i++; break;
					case "--offline": options.Offline = true; break;
					default:
						Console.Error.WriteLine("unknown option " + args[i]);
						return 2;
				}
			}
			using (var host = new PhoneHost(options))
			{
				Console.Write(host.Launch());
				Console.WriteLine();
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					if (line.Trim().Length == 0)
					{
						continue;
					}
					try
					{
						Console.Write(host.Do(line));
					}
					catch (Exception e)
					{
						Console.WriteLine("error: " + e.Message);
					}
					Console.WriteLine();
				}
			}
			return 0;
		}
	}
}
