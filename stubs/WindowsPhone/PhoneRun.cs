// Stand-in for the Windows Phone 8 platform, not the app: one run of the app, from launch (or return
// from a tombstone) to close or tombstone. PhoneHost makes it by reflection inside the run's own
// AssemblyLoadContext and talks to it only with BCL types (strings, string arrays, byte arrays and
// an Action<string> for the lines it reports).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace PhoneStandIn
{
	internal sealed class PhoneRun
	{
		static readonly TimeSpan SettleLimit = TimeSpan.FromSeconds(5);

		readonly Action<string> report;
		readonly string appPath;
		readonly string server;
		readonly CancellationTokenSource stop = new CancellationTokenSource();
		Thread ui;
		Application app;
		PhoneApplicationFrame frame;
		PhoneApplicationService service;
		bool dormant;
		volatile bool ended;

		public PhoneRun(Action<string> report, string appPath, string storage, string server, string microphone, string position, bool offline, string[] answers)
		{
			this.report = report;
			this.appPath = appPath;
			this.server = server;
			Device.Report = Report;
			Device.StorageFolder = storage;
			Device.MicrophoneWav = microphone;
			Device.NetworkAvailable = !offline;
			if (position != null)
			{
				Device.Position = position.Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
			}
			foreach (string a in answers ?? new string[0])
			{
				Device.MessageBoxAnswers.Enqueue(a);
			}
			Dispatcher.Current.Unhandled += e => Report("exception: " + e);
		}

		/// <summary>False once the app has closed or been tombstoned.</summary>
		public bool Running => !ended;
		/// <summary>After a tombstone: the serialized PhoneApplicationService.State, the page shown and the back stack (oldest first).</summary>
		public byte[] TombstoneState { get; private set; }
		public string TombstonePage { get; private set; }
		public string[] TombstoneBackStack { get; private set; }

		void Report(string line)
		{
			if (!ended)
			{
				report(line);
			}
		}

		/// <summary>Starts the UI thread and the app: Launching (state null) or Activated after a tombstone, then the first navigation.</summary>
		public string Start(byte[] state, string page, string[] backStack)
		{
			ui = Dispatcher.Current.Start(stop.Token);
			try
			{
				Dispatcher.Current.Invoke(() => Begin(state, page, backStack));
			}
			catch (Exception e)
			{
				Report("exception: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
				End("app crashed");
				return "";
			}
			return Settle();
		}

		void Begin(byte[] state, string page, string[] backStack)
		{
			SynchronizationContext.SetSynchronizationContext(new UiContext());
			if (server != null)
			{
				IsolatedStorageSettings.ApplicationSettings["ServerBase"] = server;
				IsolatedStorageSettings.ApplicationSettings.Save();
			}
			Assembly asm = AssemblyLoadContext.GetLoadContext(typeof(PhoneRun).Assembly).LoadFromAssemblyPath(appPath);
			Type appType = asm.GetTypes().First(t => typeof(Application).IsAssignableFrom(t));
			app = (Application)Activator.CreateInstance(appType);
			service = PhoneApplicationService.Current ?? throw new InvalidOperationException("The app has no PhoneApplicationService (App.xaml's ApplicationLifetimeObjects).");
			// The app's frame: its PhoneApplicationFrame property (RootFrame in the phone's project template).
			PropertyInfo frameProperty = appType.GetProperties().First(p => typeof(PhoneApplicationFrame).IsAssignableFrom(p.PropertyType));
			frame = (PhoneApplicationFrame)frameProperty.GetValue(app) ?? throw new InvalidOperationException("The app made no PhoneApplicationFrame.");
			frame.Navigated += (s, e) => Report("navigated: " + Mapped(e.Uri));
			if (state == null)
			{
				service.RaiseLaunching();
			}
			else
			{
				service.State = ReadState(state);
				service.RaiseActivated(false);
				// The back stack comes back too; its pages are made again when Back reaches them.
				frame.Journal.AddRange(backStack.Select(u => new JournalEntry(new Uri(u, UriKind.Relative), null)));
			}
			frame.Navigate(new Uri(page ?? StartPage(), UriKind.Relative));
		}

		/// <summary>The manifest's DefaultTask NavigationPage, e.g. "/MainPage.xaml".</summary>
		string StartPage()
		{
			XDocument manifest = XDocument.Load(Path.Combine(Path.GetDirectoryName(appPath), "WMAppManifest.xml"));
			XElement task = manifest.Descendants().First(e => e.Name.LocalName == "DefaultTask");
			return "/" + ((string)task.Attribute("NavigationPage")).TrimStart('/');
		}

		string Mapped(Uri uri)
		{
			return uri == null ? "" : (frame.UriMapper?.MapUri(uri) ?? uri).OriginalString;
		}

		/// <summary>Runs one input line (see PhoneHost) and returns the screen once the app is idle.</summary>
		public string Do(string line)
		{
			try
			{
				line = line.Trim();
				int space = line.IndexOf(' ');
				string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
				string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
				switch (verb)
				{
					case "screen":
						break;
					case "wait":
						Thread.Sleep(int.Parse(rest, CultureInfo.InvariantCulture));
						break;
					case "back":
						NotDormant();
						bool handled = true;
						OnUi(() => handled = frame.PressBack());
						if (!handled)
						{
							Close();
						}
						break;
					case "deactivate":
						NotDormant();
						Deactivate();
						break;
					case "activate":
						if (!dormant)
						{
							throw new CommandException("the app is not deactivated");
						}
						dormant = false;
						OnUi(() => service.RaiseActivated(true));
						// Back from the other app: the page shown before is navigated to again.
						OnUi(() => (frame.Content as Page)?.OnNavigatedTo(new NavigationEventArgs(frame.CurrentSource) { IsNavigationInitiator = false, NavigationMode = NavigationMode.Back }));
						Report("app activated");
						break;
					case "tombstone":
						if (!dormant)
						{
							Deactivate();
						}
						OnUi(() => TombstoneState = WriteState(service.State));
						TombstoneState ??= Encoding.UTF8.GetBytes("<State/>");
						TombstonePage = frame.CurrentSource?.OriginalString;
						TombstoneBackStack = frame.Journal.Select(j => j.Source.OriginalString).ToArray();
						End("app tombstoned");
						break;
					case "close":
						Close();
						break;
					default:
						NotDormant();
						OnUi(() => Input(verb, rest));
						break;
				}
			}
			catch (CommandException e)
			{
				throw new InvalidOperationException(e.Message);
			}
			return ended ? "" : Settle();
		}

		void NotDormant()
		{
			if (dormant)
			{
				throw new CommandException("the app is deactivated (activate it first)");
			}
		}

		/// <summary>Dormant: the page is left for another app, Deactivated, settings and web cookies saved.</summary>
		void Deactivate()
		{
			OnUi(() => (frame.Content as Page)?.OnNavigatedFrom(new NavigationEventArgs(new Uri("app://external/")) { IsNavigationInitiator = false }));
			OnUi(() => service.RaiseDeactivated());
			OnUi(IsolatedStorageSettings.SaveApplicationSettings);
			OnUi(WebBrowser.SaveCookies);
			dormant = true;
			Report("app deactivated");
		}

		void Close()
		{
			OnUi(() => service.RaiseClosing());
			OnUi(IsolatedStorageSettings.SaveApplicationSettings);
			OnUi(WebBrowser.SaveCookies);
			End("app closed");
		}

		void End(string message)
		{
			Report(message);
			ended = true;
			stop.Cancel();
			ui?.Join(TimeSpan.FromSeconds(5));
			Device.Report = delegate { };
		}

		/// <summary>Runs the action on the UI thread; what the app throws goes to Application.UnhandledException, then to the log.</summary>
		void OnUi(Action action)
		{
			Dispatcher.Current.Invoke(() =>
			{
				try
				{
					action();
				}
				catch (CommandException)
				{
					throw;
				}
				catch (Exception e)
				{
					Dispatcher.Current.RaiseUnhandled(e);
				}
			});
		}

		/// <summary>
		/// Waits until the app is idle for 200 ms (long enough for a loopback request): the UI queue
		/// empty, no page fetch under way and no short timer (0.1 s to 1 s, such as a debounce) waiting
		/// for its first tick (one that ticks on, such as a session's timeout monitor, is not waited
		/// for); at most a few seconds.
		/// </summary>
		string Settle()
		{
			Stopwatch clock = Stopwatch.StartNew();
			int quiet = 0;
			while (quiet < 4 && clock.Elapsed < SettleLimit)
			{
				bool idle = Dispatcher.Current.WaitIdle(SettleLimit - clock.Elapsed) && WebBrowser.PendingFetches == 0
					&& !Dispatcher.Current.Timers.Any(t => t.IsEnabled && !t.Ticked && t.Interval >= TimeSpan.FromSeconds(0.1) && t.Interval <= TimeSpan.FromSeconds(1));
				quiet = idle ? quiet + 1 : 0;
				Thread.Sleep(50);
			}
			return Screen();
		}

		// Input.

		void Input(string verb, string rest)
		{
			string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (verb)
			{
				case "type":
				{
					int space = rest.IndexOf(' ');
					string name = space < 0 ? rest : rest.Substring(0, space);
					TextBox box = Find(name) as TextBox ?? throw new CommandException(name + " is not a text box");
					if (!box.Focus())
					{
						throw new CommandException(name + " cannot take the focus");
					}
					box.Select(0, box.Text.Length);
					box.TypeText(space < 0 ? "" : rest.Substring(space + 1));
					break;
				}
				case "key":
				{
					Need(args, 2, "key NAME KEY");
					UIElement element = Find(args[0]);
					if (!Enum.TryParse(args[1], true, out Key key))
					{
						throw new CommandException("unknown key " + args[1]);
					}
					if (element is Control c && FocusManager.Focused != c)
					{
						c.Focus();
					}
					element.RaiseKey(key);
					break;
				}
				case "tap":
					Need(args, 1, "tap NAME");
					Tap(rest);
					break;
				case "select":
				{
					Need(args, 2, "select NAME INDEX");
					Selector list = Find(args[0]) as Selector ?? throw new CommandException(args[0] + " is not a list");
					list.SelectedIndex = Index(args[1], list.CurrentItems().Count);
					break;
				}
				case "toggle":
				{
					Need(args, 1, "toggle NAME");
					ToggleSwitch toggle = Find(args[0]) as ToggleSwitch ?? throw new CommandException(args[0] + " is not a toggle switch");
					TapOn(toggle);
					break;
				}
				case "orient":
				{
					Need(args, 1, "orient portrait|landscape");
					PageOrientation o = args[0] == "portrait" ? PageOrientation.PortraitUp : args[0] == "landscape" ? PageOrientation.LandscapeLeft : throw new CommandException("orient portrait|landscape");
					PhoneApplicationPage page = frame.Content as PhoneApplicationPage ?? throw new CommandException("no page");
					page.ChangeOrientation(o);
					break;
				}
				case "scroll":
				{
					Need(args, 2, "scroll NAME DY");
					WebBrowser browser = Find(args[0]) as WebBrowser ?? throw new CommandException(args[0] + " is not a web view");
					browser.Scroll(Number(args[1]));
					break;
				}
				case "gesture":
					Need(args, 2, "gesture NAME KIND [ARGS]");
					Gesture(Find(args[0]), args);
					break;
				default:
					throw new CommandException("unknown command " + verb);
			}
		}

		static void Need(string[] args, int count, string usage)
		{
			if (args.Length < count)
			{
				throw new CommandException("usage: " + usage);
			}
		}

		static int Index(string text, int count)
		{
			if (!int.TryParse(text, out int i) || i < 0 || i >= count)
			{
				throw new CommandException("no item " + text + " (" + count + " items)");
			}
			return i;
		}

		static double Number(string text)
		{
			return double.Parse(text, CultureInfo.InvariantCulture);
		}

		/// <summary>An element path (NAME, NAME[i], NAME[i].CHILD, webView[i]), else an open context menu's item, else an app-bar button or menu item, by text.</summary>
		void Tap(string target)
		{
			Match m = Regex.Match(target, @"^([^\[\]\s.]+)(?:\[(\d+)\](?:\.(\S+))?)?$");
			UIElement named = m.Success ? Named(frame.Content as UIElement, m.Groups[1].Value) : null;
			if (named != null)
			{
				if (!m.Groups[2].Success)
				{
					TapOn(named);
					return;
				}
				if (named is WebBrowser browser)
				{
					browser.TapLink(Index(m.Groups[2].Value, browser.Links.Count));
					return;
				}
				ItemsControl list = named as ItemsControl ?? throw new CommandException(m.Groups[1].Value + " is not a list");
				int i = Index(m.Groups[2].Value, list.Containers.Count);
				if (m.Groups[3].Success)
				{
					UIElement child = Named(list.Containers[i], m.Groups[3].Value) ?? throw new CommandException("no visible " + m.Groups[3].Value + " in " + target);
					TapOn(child);
					return;
				}
				// As on the phone the touch moves the focus before the item is selected.
				Touch(list.Containers[i]);
				if (list is Selector selector)
				{
					selector.SelectedIndex = i;
				}
				list.Containers[i].RaiseTap();
				return;
			}
			foreach (ContextMenu menu in ContextMenu.Open.ToList())
			{
				foreach (MenuItem item in menu.Items.OfType<MenuItem>())
				{
					if (string.Equals(item.Header?.ToString(), target, StringComparison.OrdinalIgnoreCase))
					{
						item.RaiseTap();
						return;
					}
				}
			}
			IApplicationBar bar = (frame.Content as PhoneApplicationPage)?.ApplicationBar;
			if (bar != null && bar.IsVisible)
			{
				foreach (ApplicationBarMenuItem item in bar.Buttons.OfType<ApplicationBarMenuItem>().Concat(bar.MenuItems.OfType<ApplicationBarMenuItem>()))
				{
					if (string.Equals(item.Text, target, StringComparison.OrdinalIgnoreCase))
					{
						item.RaiseClick();
						return;
					}
				}
			}
			throw new CommandException("nothing visible named or labelled " + target);
		}

		/// <summary>A touch on the element: as in Silverlight the control under the finger (not a page or user control) takes the focus first.</summary>
		static void TapOn(UIElement element)
		{
			Touch(element);
			element.RaiseTap();
		}

		static void Touch(UIElement element)
		{
			Control control = element.SelfAndAncestors().OfType<Control>().FirstOrDefault();
			if (control != null && !(control is UserControl) && control.IsTabStop)
			{
				control.Focus();
			}
		}

		void Gesture(UIElement element, string[] args)
		{
			GestureListener listener = GestureService.GetGestureListener(element);
			switch (args[1].ToLowerInvariant())
			{
				case "tap":
					listener.RaiseTap(element);
					break;
				case "doubletap":
					// As in the toolkit, the first of the two taps is a Tap.
					listener.RaiseTap(element);
					listener.RaiseDoubleTap(element);
					break;
				case "drag":
					Need(args, 4, "gesture NAME drag DX DY");
					listener.RaiseDragDelta(element, Number(args[2]), Number(args[3]));
					break;
				case "flick":
				case "completed":
					listener.RaiseGestureCompleted(element);
					break;
				case "pinch":
					Need(args, 3, "gesture NAME pinch SCALE");
					listener.RaisePinch(element, Number(args[2]));
					break;
				default:
					throw new CommandException("gesture kinds: tap, doubletap, drag DX DY, flick, completed, pinch SCALE");
			}
		}

		/// <summary>A visible element of the page by name (not inside list items).</summary>
		UIElement Find(string name)
		{
			return Named(frame.Content as UIElement, name) ?? throw new CommandException("no visible element named " + name);
		}

		static UIElement Named(UIElement root, string name)
		{
			if (root == null || root.Visibility == Visibility.Collapsed)
			{
				return null;
			}
			if (root is FrameworkElement fe && fe.Name == name)
			{
				return root;
			}
			if (root is ItemsControl)
			{
				return null;
			}
			foreach (UIElement c in root.VisualChildren)
			{
				UIElement found = Named(c, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		// The screen.

		public string Screen()
		{
			string screen = null;
			Dispatcher.Current.Invoke(() => screen = BuildScreen());
			return screen;
		}

		string BuildScreen()
		{
			StringBuilder b = new StringBuilder();
			bool landscape = ((frame?.Content as PhoneApplicationPage)?.Orientation & PageOrientation.Landscape) == PageOrientation.Landscape;
			b.AppendLine("page: " + (frame?.CurrentSource == null ? "(none)" : Mapped(frame.CurrentSource)) + (landscape ? " (landscape)" : ""));
			if (dormant)
			{
				b.AppendLine("(deactivated)");
				return b.ToString();
			}
			if (frame?.Content is UIElement page)
			{
				Walk(page, b, 0);
			}
			IApplicationBar bar = (frame?.Content as PhoneApplicationPage)?.ApplicationBar;
			if (bar != null && bar.IsVisible)
			{
				if (bar.Buttons.Count > 0)
				{
					b.AppendLine("appbar: " + string.Join(" | ", bar.Buttons.OfType<ApplicationBarMenuItem>().Select(i => i.Text)));
				}
				if (bar.IsMenuEnabled && bar.MenuItems.Count > 0)
				{
					b.AppendLine("appbar menu: " + string.Join(" | ", bar.MenuItems.OfType<ApplicationBarMenuItem>().Select(i => i.Text)));
				}
				if (bar.Mode == ApplicationBarMode.Minimized)
				{
					b.AppendLine("appbar mode: minimized");
				}
			}
			foreach (ContextMenu menu in ContextMenu.Open)
			{
				b.AppendLine("menu: " + string.Join(" | ", menu.Items.Select(i => (i as MenuItem)?.Header ?? i)));
			}
			return b.ToString();
		}

		/// <summary>One line per visible named element, indented under its named ancestors; lists and web views with their items (a web view also with its page's text).</summary>
		static void Walk(UIElement element, StringBuilder b, int depth)
		{
			if (element.Visibility == Visibility.Collapsed)
			{
				return;
			}
			if (element is FrameworkElement fe && !string.IsNullOrEmpty(fe.Name))
			{
				Describe(fe, b, depth);
				depth++;
			}
			if (element is ItemsControl || element is WebBrowser)
			{
				return;
			}
			foreach (UIElement c in element.VisualChildren)
			{
				Walk(c, b, depth);
			}
		}

		static void Describe(FrameworkElement e, StringBuilder b, int depth)
		{
			string indent = new string(' ', 2 * depth);
			string text = Text(e);
			if (e is Control c && !c.IsEnabled)
			{
				text += " (disabled)";
			}
			if (!double.IsNaN(e.Height))
			{
				text += " (height " + e.Height.ToString(CultureInfo.InvariantCulture) + ")";
			}
			b.AppendLine(indent + e.Name + " (" + e.GetType().Name + ")" + (string.IsNullOrWhiteSpace(text) ? "" : ": " + text.Trim()));
			if (e is ItemsControl list)
			{
				List<object> items = list.CurrentItems();
				for (int i = 0; i < items.Count; i++)
				{
					List<string> texts = new List<string>();
					if (i < list.Containers.Count)
					{
						Texts(list.Containers[i], texts);
					}
					string item = texts.Count > 0 ? string.Join(" ", texts) : items[i]?.ToString();
					bool selected = list is Selector s && s.SelectedIndex == i;
					b.AppendLine(indent + "  [" + i + "] " + item + (selected ? " (selected)" : ""));
				}
			}
			if (e is WebBrowser browser)
			{
				string shown = PageText(browser.SaveToString());
				if (shown != "")
				{
					b.AppendLine(indent + "  text: " + shown);
				}
				IReadOnlyList<string> links = browser.Links;
				for (int i = 0; i < links.Count; i++)
				{
					b.AppendLine(indent + "  [" + i + "] " + links[i]);
				}
			}
		}

		/// <summary>What a page shows: its body's text without scripts, styles, comments and tags.</summary>
		static string PageText(string html)
		{
			Match body = Regex.Match(html, @"<body\b[^>]*>(.*)</body\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			string text = Regex.Replace(body.Success ? body.Groups[1].Value : html, @"<script\b.*?</script\s*>|<style\b.*?</style\s*>|<!--.*?-->|<[^>]*>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			return Regex.Replace(System.Net.WebUtility.HtmlDecode(text), @"\s+", " ").Trim();
		}

		static string Text(FrameworkElement e)
		{
			switch (e)
			{
				case TextBox t:
					return "\"" + t.Text + "\"" + (FocusManager.Focused == t ? " (focused)" : "");
				case TextBlock t:
					return t.Text;
				case ToggleSwitch t:
					return (t.Header is string h ? h + ": " : "") + (t.IsChecked == true ? "on" : "off");
				case WebBrowser w:
					return w.Source?.OriginalString ?? "(no page)";
				case ItemsControl l:
					return l.CurrentItems().Count + " items";
				case Image i:
					return i.Source == null ? "" : "[" + i.Source + "]";
				case ContentControl c:
					if (c.Content is UIElement u)
					{
						List<string> texts = new List<string>();
						Texts(u, texts);
						return string.Join(" ", texts);
					}
					return c.Content?.ToString();
				default:
					return "";
			}
		}

		/// <summary>The texts shown inside an element: text blocks, text boxes, string contents and image sources.</summary>
		static void Texts(UIElement element, List<string> into)
		{
			if (element.Visibility == Visibility.Collapsed)
			{
				return;
			}
			string text = element switch
			{
				TextBlock t => t.Text,
				TextBox t => t.Text,
				Image i => i.Source == null ? null : "[" + i.Source + "]",
				ContentControl c when !(c.Content is UIElement) => c.Content?.ToString(),
				_ => null,
			};
			if (!string.IsNullOrWhiteSpace(text))
			{
				into.Add(text.Trim());
			}
			foreach (UIElement c in element.VisualChildren)
			{
				Texts(c, into);
			}
		}

		// PhoneApplicationService.State across a tombstone: one entry per key, with the value's
		// assembly-qualified type and its DataContractSerializer XML.

		static byte[] WriteState(IDictionary<string, object> state)
		{
			XElement root = new XElement("State");
			foreach (KeyValuePair<string, object> pair in state)
			{
				XElement entry = new XElement("Entry", new XAttribute("Key", pair.Key));
				if (pair.Value != null)
				{
					Type type = pair.Value.GetType();
					XDocument value = new XDocument();
					using (System.Xml.XmlWriter w = value.CreateWriter())
					{
						new DataContractSerializer(type).WriteObject(w, pair.Value);
					}
					entry.Add(new XAttribute("Type", type.AssemblyQualifiedName), value.Root);
				}
				root.Add(entry);
			}
			return Encoding.UTF8.GetBytes(root.ToString());
		}

		static Dictionary<string, object> ReadState(byte[] bytes)
		{
			Dictionary<string, object> state = new Dictionary<string, object>();
			AssemblyLoadContext context = AssemblyLoadContext.GetLoadContext(typeof(PhoneRun).Assembly);
			foreach (XElement entry in XElement.Parse(Encoding.UTF8.GetString(bytes)).Elements("Entry"))
			{
				string typeName = (string)entry.Attribute("Type");
				object value = null;
				if (typeName != null)
				{
					Type type = Type.GetType(typeName, context.LoadFromAssemblyName, null, true);
					value = new DataContractSerializer(type).ReadObject(entry.Elements().First().CreateReader());
				}
				state[(string)entry.Attribute("Key")] = value;
			}
			return state;
		}

		/// <summary>A mistake in the input line (not the app's): reported to the caller.</summary>
		sealed class CommandException : Exception
		{
			public CommandException(string message) : base(message) { }
		}

		/// <summary>The UI thread's synchronization context, as on the phone: awaits there resume on the UI dispatcher.</summary>
		sealed class UiContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => Dispatcher.Current.BeginInvoke(() => d(state));
			public override void Send(SendOrPostCallback d, object state) => Dispatcher.Current.Invoke(() => d(state));
			public override SynchronizationContext CreateCopy() => this;
		}
	}
}
