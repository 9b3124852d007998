// Stand-in for the Windows Phone 8 platform, not the app: the phone's part. It launches the app,
// passes the user's input to it and tells what the screen holds. As on the phone each run of the
// app (launch to close or tombstone) is a fresh process: the app and this stand-in are loaded into
// a new collectible AssemblyLoadContext per run, so every static starts anew; what outlives a run
// is the storage folder and, across a tombstone, the serialized PhoneApplicationService.State.
//
// Input lines (PhoneHost.Do):
//   type NAME TEXT          focus the text box NAME and replace its text with TEXT, as typed
//   key NAME KEY            press and release KEY (Enter, Back, ...) on NAME
//   tap NAME                tap NAME; NAME[i] is item i of the list NAME, NAME[i].CHILD a named
//                           element in it, webView[i] link i of a web view; else the item of an
//                           open context menu or the app-bar button or menu item with that text
//   select NAME I           select item I of the list NAME
//   toggle NAME             flip the toggle switch NAME
//   gesture NAME KIND       toolkit gesture: tap, doubletap, drag DX DY, flick, completed, pinch SCALE
//   scroll NAME DY          a finger drags the page of the web view NAME by DY pixels (negative
//                           scrolls down): ManipulationDelta in steps of at most 10 pixels, no scale
//   orient portrait|landscape
//   back                    the Back key (leaving the last page closes the app)
//   deactivate / activate   to another app and back (dormant), or back after a tombstone
//   tombstone               deactivate, then end the run keeping the State
//   close                   Closing, the run ends
//   launch                  start the app anew (after it closed)
//   wait MS / screen
//
// The screen (returned after each line, once the app is idle): "page: URI" (mapped; "(landscape)"
// when turned), then one line per visible named element, indented under its named ancestors,
// "NAME (Type): text" (a text box's text in quotes, a toggle's on/off, a button's content, a web
// view's URI; "(height N)" for a set height), a web view's page text as "text: ...", list items and
// web-view links as "[i] text" under their element, then "appbar: ..." and "appbar menu: ..." with
// the app bar's texts ("appbar mode: minimized" when it is) and "menu: ..." for an open context
// menu. What happens meanwhile (navigations, message boxes, launchers, exceptions, "app closed") is
// reported as lines to Output and Log.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;

namespace PhoneStandIn
{
	/// <summary>What the phone is set to for the app's runs.</summary>
	public sealed class PhoneHostOptions
	{
		/// <summary>Folder of the app's settings and the web views' cookies (kept between runs); null keeps them in memory only.</summary>
		public string StorageFolder;
		/// <summary>Base URL of the replacement services, stored as the app setting "ServerBase" before the app starts.</summary>
		public string ServerUrl;
		/// <summary>16-bit mono PCM WAV the microphone reads.</summary>
		public string MicrophoneWav;
		/// <summary>"LAT,LON" the GPS reports; null for none.</summary>
		public string Position;
		public bool Offline;
		/// <summary>MessageBox answers in order (OK, Cancel); OK when none is left.</summary>
		public List<string> Answers = new List<string>();
		/// <summary>Receives each reported line as it happens (navigations, message boxes, launchers, exceptions).</summary>
		public Action<string> Output;
	}

	public sealed class PhoneHost : IDisposable
	{
		/// <summary>The app's assembly, installed beside this stand-in.</summary>
		const string AppAssembly = "SyneTor";
		readonly PhoneHostOptions options;
		readonly string folder;
		readonly List<string> log = new List<string>();
		RunContext context;
		object run;
		byte[] tombstoneState;
		string tombstonePage;
		string[] tombstoneBackStack;

		public PhoneHost(PhoneHostOptions options)
		{
			this.options = options;
			folder = Path.GetDirectoryName(typeof(PhoneHost).Assembly.Location);
		}

		/// <summary>Every line reported so far.</summary>
		public IReadOnlyList<string> Log
		{
			get
			{
				lock (log)
				{
					return log.ToArray();
				}
			}
		}

		/// <summary>True while a run of the app is under way (also while it is deactivated).</summary>
		public bool Running => run != null;

		/// <summary>Starts the app from its tile and returns the screen.</summary>
		public string Launch()
		{
			if (Running)
			{
				throw new InvalidOperationException("The app is already running.");
			}
			tombstoneState = null;
			tombstonePage = null;
			return Start(null, null, null);
		}

		/// <summary>Runs one input line and returns the screen once the app is idle.</summary>
		public string Do(string command)
		{
			string verb = command.Trim().Split(' ')[0].ToLowerInvariant();
			if (verb == "launch")
			{
				return Launch();
			}
			if (!Running && verb == "activate" && tombstonePage != null)
			{
				string page = tombstonePage;
				tombstonePage = null;
				return Start(tombstoneState, page, tombstoneBackStack);
			}
			if (!Running)
			{
				if (verb == "screen")
				{
					return Screen();
				}
				throw new InvalidOperationException("The app is not running" + (tombstonePage != null ? " (tombstoned: activate it)." : " (launch it)."));
			}
			string screen = (string)Call("Do", command);
			return Ended() ? Screen() : screen;
		}

		/// <summary>What the screen holds now.</summary>
		public string Screen()
		{
			if (!Running)
			{
				return tombstonePage != null ? "app not running (tombstoned)\n" : "app not running\n";
			}
			return (string)Call("Screen");
		}

		/// <summary>Polls the screen until the predicate holds; false on timeout.</summary>
		public bool WaitFor(Func<string, bool> screenPredicate, TimeSpan timeout)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (true)
			{
				if (screenPredicate(Screen()))
				{
					return true;
				}
				if (clock.Elapsed > timeout)
				{
					return false;
				}
				Thread.Sleep(50);
			}
		}

		/// <summary>Closes the app if it runs.</summary>
		public void Dispose()
		{
			if (Running)
			{
				Call("Do", "close");
				Ended();
			}
			tombstoneState = null;
			tombstonePage = null;
		}

		void Report(string line)
		{
			lock (log)
			{
				log.Add(line);
			}
			options.Output?.Invoke(line);
		}

		string Start(byte[] state, string page, string[] backStack)
		{
			context = new RunContext(folder);
			Assembly standIn = context.LoadFromAssemblyPath(Path.Combine(folder, Path.GetFileName(typeof(PhoneHost).Assembly.Location)));
			Type type = standIn.GetType("PhoneStandIn.PhoneRun", true);
			object[] args =
			{
				new Action<string>(Report), Path.Combine(folder, AppAssembly + ".dll"), options.StorageFolder, options.ServerUrl,
				options.MicrophoneWav, options.Position, options.Offline, options.Answers.ToArray()
			};
			run = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
			string screen = (string)Call("Start", state, page, backStack);
			return Ended() ? Screen() : screen;
		}

		/// <summary>After a close or tombstone: keeps what outlives the run and unloads its context. True when the run ended.</summary>
		bool Ended()
		{
			if ((bool)Call("get_Running"))
			{
				return false;
			}
			tombstonePage = (string)Call("get_TombstonePage");
			tombstoneState = (byte[])Call("get_TombstoneState");
			tombstoneBackStack = (string[])Call("get_TombstoneBackStack");
			run = null;
			context.Unload();
			context = null;
			return true;
		}

		object Call(string method, params object[] args)
		{
			try
			{
				return run.GetType().GetMethod(method).Invoke(run, args);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>One run's assemblies: those found in the app's folder; the BCL comes from the default context.</summary>
		sealed class RunContext : AssemblyLoadContext
		{
			static readonly string runtime = Path.GetDirectoryName(typeof(object).Assembly.Location);
			readonly string folder;

			public RunContext(string folder) : base("phone run", isCollectible: true)
			{
				this.folder = folder;
			}

			protected override Assembly Load(AssemblyName name)
			{
				string path = Path.Combine(folder, name.Name + ".dll");
				if (!File.Exists(path) || File.Exists(Path.Combine(runtime, name.Name + ".dll")))
				{
					return null;
				}
				return Assemblies.FirstOrDefault(a => a.GetName().Name == name.Name) ?? LoadFromAssemblyPath(path);
			}
		}
	}
}
