using System;
using System.Diagnostics;
using System.IO;

namespace SyneTor.Tests
{
	/// <summary>
	/// Runs the server replacement (built beside the tests) on a free loopback port.
	/// </summary>
	public sealed class Server : IDisposable
	{
		readonly Process process;

		public string Url { get; }

		public Server(params string[] args)
		{
			var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
			info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "SearchServer.dll"));
			info.ArgumentList.Add("--port");
			info.ArgumentList.Add("0");
			foreach (string arg in args)
			{
				info.ArgumentList.Add(arg);
			}
			process = Process.Start(info);
			string line;
			while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("listening on "))
			{
			}
			Url = line?.Substring("listening on ".Length) ?? throw new InvalidOperationException("the server did not start");
		}

		/// <summary>Stops the server; again, once it has stopped, does nothing.</summary>
		public void Dispose()
		{
			process.Kill();
			process.WaitForExit();
		}
	}
}
