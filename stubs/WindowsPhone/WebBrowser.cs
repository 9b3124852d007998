// Stand-in for the Windows Phone 8 platform, not the app: the WebBrowser control. It fetches pages with
// HttpClient and runs no script: it raises ScriptNotify for the page's window.external.notify('…')
// literals, and lets the host tap the page's links and notifying elements (Links, TapLink) and scroll
// the page (Scroll: ManipulationDelta on an inner Border, as the phone's web view reports a finger's drag).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
	public class NavigatingEventArgs : CancelEventArgs
	{
		public NavigatingEventArgs(Uri uri)
		{
			Uri = uri;
		}

		public Uri Uri { get; }
	}

	public class NotifyEventArgs : EventArgs
	{
		public NotifyEventArgs(string value)
		{
			Value = value;
		}

		public string Value { get; }
	}

	public sealed class WebBrowser : Control
	{
		// One cookie store for every browser of the app, as on the phone, kept in the storage folder between runs.
		static readonly CookieContainer cookies = LoadCookies();
		static readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = cookies });
		static readonly Regex notifyCall = new Regex(@"window\.external\.notify\s*\(\s*(""(?:[^""\\]|\\.)*""|'(?:[^'\\]|\\.)*')\s*\)", RegexOptions.Singleline);
		static readonly Regex scriptBlock = new Regex(@"<script\b[^>]*>(.*?)</script\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		static readonly Regex hidden = new Regex(@"<script\b.*?</script\s*>|<style\b.*?</style\s*>|<!--.*?-->", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		static readonly Regex tag = new Regex(@"<([a-zA-Z][\w-]*)((?:\s+[^\s=>/]+(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+))?)*)\s*(/?)>");
		static readonly Regex attribute = new Regex(@"([^\s=/]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");

		internal static int pending;	// also counts Image loads
		int generation;	// the latest navigation; older ones are dropped
		Uri source;
		string html = "";
		readonly List<Target> targets = new List<Target>();
		readonly Border surface = new Border();	// the inner element that takes the touch

		sealed class Target
		{
			public string Label, Href, Notify;
		}

		public event EventHandler<NavigatingEventArgs> Navigating;
		public event EventHandler<NavigationEventArgs> Navigated;
		public event LoadCompletedEventHandler LoadCompleted;
		public event NavigationFailedEventHandler NavigationFailed;
		public event EventHandler<NotifyEventArgs> ScriptNotify;

		public WebBrowser()
		{
			UIElement.SetParent(surface, this);
		}

		internal override IEnumerable<UIElement> VisualChildren { get { yield return surface; } }

		/// <summary>The loaded page's URI; setting it navigates.</summary>
		public Uri Source
		{
			get => source;
			set => Navigate(value);
		}

		public bool IsScriptEnabled { get; set; }
		/// <summary>The loaded page's links and notifying elements, in document order.</summary>
		internal IReadOnlyList<string> Links => targets.Select(t => t.Label).ToList();

		/// <summary>Fetches under way in all browsers and images (for the host, to wait for pages).</summary>
		internal static int PendingFetches => pending;

		public void Navigate(Uri uri) => Navigate(uri, null, null);

		/// <summary>Navigating, then (for http and https) the fetch, Navigated and LoadCompleted, or NavigationFailed.</summary>
		public void Navigate(Uri uri, byte[] postData, string additionalHeaders)
		{
			if (uri == null)
			{
				throw new ArgumentNullException(nameof(uri));
			}
			int gen = Interlocked.Increment(ref generation);
			Post(() =>
			{
				if (gen != generation)
				{
					return;
				}
				NavigatingEventArgs e = new NavigatingEventArgs(uri);
				Navigating?.Invoke(this, e);
				if (e.Cancel || gen != generation || !uri.IsAbsoluteUri || (uri.Scheme != "http" && uri.Scheme != "https"))
				{
					return;
				}
				if (!PhoneStandIn.Device.NetworkAvailable)
				{
					NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(uri, new WebException("No network")));
				}
				else
				{
					Interlocked.Increment(ref pending);
					Task.Run(() => Fetch(gen, uri, postData, additionalHeaders));
				}
			});
		}

		async Task Fetch(int gen, Uri uri, byte[] postData, string additionalHeaders)
		{
			Uri final = uri;
			string page = null;
			Exception error = null;
			try
			{
				HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
				}
				foreach (string line in (additionalHeaders ?? "").Split('\n'))
				{
					int colon = line.IndexOf(':');
					if (colon > 0 && !request.Headers.TryAddWithoutValidation(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()))
					{
						request.Content?.Headers.TryAddWithoutValidation(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
					}
				}
				using (HttpResponseMessage response = await http.SendAsync(request))
				{
					final = response.RequestMessage.RequestUri;
					response.EnsureSuccessStatusCode();
					page = await response.Content.ReadAsStringAsync();
				}
			}
			catch (Exception ex)
			{
				error = ex;
			}
			Post(() =>
			{
				Interlocked.Decrement(ref pending);
				if (gen != generation)
				{
					return;
				}
				if (error != null)
				{
					NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(final, error));
				}
				else
				{
					Show(final, page);
				}
			});
		}

		/// <summary>Shows html as a page with no URI (Source and the events' Uri are null).</summary>
		public void NavigateToString(string html)
		{
			int gen = Interlocked.Increment(ref generation);
			Post(() =>
			{
				if (gen == generation)
				{
					Show(null, html);
				}
			});
		}

		public string SaveToString() => html;

		/// <summary>Runs nothing: reports the call, returns null.</summary>
		public object InvokeScript(string scriptName, params string[] args)
		{
			PhoneStandIn.Device.Report("script: " + Regex.Replace(scriptName + "(" + string.Join(", ", args) + ")", @"\s+", " "));
			return null;
		}

		/// <summary>Host hook: a finger drags the page by dy pixels (negative scrolls down), ManipulationDelta on the inner surface in steps of at most 10 pixels.</summary>
		internal void Scroll(double dy)
		{
			int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(dy) / 10));
			for (int i = 0; i < steps; i++)
			{
				surface.RaiseManipulationDelta(0, dy / steps);
			}
		}

		internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
		{
			base.OnValueChanged(dp, oldValue, newValue);
			if (dp == VisibilityProperty)
			{
				LayoutChanged();
			}
		}

		/// <summary>After a layout change (shown, or showing a page) a visible web view raises LayoutUpdated, later on the UI thread as a layout pass.</summary>
		void LayoutChanged()
		{
			Post(() =>
			{
				if (Visibility == Visibility.Visible)
				{
					RaiseLayoutUpdated();
				}
			});
		}

		/// <summary>Host hook: taps Links[index], raising its notify, then following its href through Navigating.</summary>
		internal void TapLink(int index)
		{
			Target t = targets[index];
			if (t.Notify != null)
			{
				Post(() => ScriptNotify?.Invoke(this, new NotifyEventArgs(t.Notify)));
			}
			if (t.Href != null && !t.Href.StartsWith("#"))
			{
				Navigate(new Uri(Source ?? new Uri("about:blank"), t.Href));
			}
		}

		static void Post(Action action) => Deployment.Current.Dispatcher.BeginInvoke(action);

		static string CookieFile => PhoneStandIn.Device.StorageFolder == null ? null : Path.Combine(PhoneStandIn.Device.StorageFolder, "cookies.xml");

		/// <summary>Host hook: writes the cookies to cookies.xml in the storage folder (none: they live in memory only); the phone keeps them as it keeps the settings.</summary>
		internal static void SaveCookies()
		{
			string path = CookieFile;
			if (path == null)
			{
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			new XElement("Cookies", cookies.GetAllCookies().Where(c => !c.Expired).Select(c => new XElement("Cookie",
				new XAttribute("Name", c.Name), new XAttribute("Value", c.Value), new XAttribute("Domain", c.Domain), new XAttribute("Path", c.Path),
				new XAttribute("Expires", c.Expires), new XAttribute("Secure", c.Secure), new XAttribute("HttpOnly", c.HttpOnly)))).Save(path);
		}

		static CookieContainer LoadCookies()
		{
			CookieContainer container = new CookieContainer();
			string path = CookieFile;
			if (path != null && File.Exists(path))
			{
				foreach (XElement c in XElement.Load(path).Elements("Cookie"))
				{
					container.Add(new Cookie((string)c.Attribute("Name"), (string)c.Attribute("Value"), (string)c.Attribute("Path"), (string)c.Attribute("Domain"))
					{
						Expires = (DateTime)c.Attribute("Expires"), Secure = (bool)c.Attribute("Secure"), HttpOnly = (bool)c.Attribute("HttpOnly")
					});
				}
			}
			return container;
		}

		void Show(Uri uri, string page)
		{
			source = uri;
			html = page ?? "";
			Scan();
			Navigated?.Invoke(this, new NavigationEventArgs(uri));
			LoadCompleted?.Invoke(this, new NavigationEventArgs(uri));
			foreach (Match script in scriptBlock.Matches(html))
			{
				foreach (Match call in notifyCall.Matches(script.Groups[1].Value))
				{
					ScriptNotify?.Invoke(this, new NotifyEventArgs(Unquote(call.Groups[1].Value)));
				}
			}
			LayoutChanged();
		}

		// Finds <a href> and elements whose onclick notifies, outside scripts, styles and comments.
		void Scan()
		{
			targets.Clear();
			string body = hidden.Replace(html, "");
			foreach (Match m in tag.Matches(body))
			{
				string name = m.Groups[1].Value.ToLowerInvariant();
				Dictionary<string, string> attrs = new Dictionary<string, string>();
				foreach (Match a in attribute.Matches(m.Groups[2].Value))
				{
					attrs[a.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(a.Groups[2].Value + a.Groups[3].Value + a.Groups[4].Value);
				}
				attrs.TryGetValue("href", out string href);
				attrs.TryGetValue("onclick", out string onclick);
				Match call = onclick == null ? Match.Empty : notifyCall.Match(onclick);
				if ((name != "a" || href == null) && !call.Success)
				{
					continue;
				}
				Target t = new Target { Href = name == "a" ? href : null, Notify = call.Success ? Unquote(call.Groups[1].Value) : null };
				string text = "";
				if (m.Groups[3].Value == "")
				{
					Match end = new Regex("</" + name + @"\s*>", RegexOptions.IgnoreCase).Match(body, m.Index + m.Length);
					if (end.Success)
					{
						text = WebUtility.HtmlDecode(Regex.Replace(body.Substring(m.Index + m.Length, end.Index - m.Index - m.Length), "<[^>]*>", " "));
					}
				}
				text = Regex.Replace(text, @"\s+", " ").Trim();
				t.Label = new[] { text, attrs.GetValueOrDefault("alt"), attrs.GetValueOrDefault("title"), t.Href, t.Notify }.FirstOrDefault(s => !string.IsNullOrEmpty(s)) ?? "";
				targets.Add(t);
			}
		}

		// A JavaScript string literal, quotes included, to its value.
		static string Unquote(string literal)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 1; i < literal.Length - 1; i++)
			{
				char c = literal[i];
				if (c != '\\')
				{
					b.Append(c);
					continue;
				}
				c = literal[++i];
				switch (c)
				{
					case 'n': b.Append('\n'); break;
					case 'r': b.Append('\r'); break;
					case 't': b.Append('\t'); break;
					case 'b': b.Append('\b'); break;
					case 'f': b.Append('\f'); break;
					case 'v': b.Append('\v'); break;
					case '0': b.Append('\0'); break;
					case 'u': b.Append((char)Convert.ToInt32(literal.Substring(i + 1, 4), 16)); i += 4; break;
					case 'x': b.Append((char)Convert.ToInt32(literal.Substring(i + 1, 2), 16)); i += 2; break;
					case '\r': case '\n': break;	// line continuation
					default: b.Append(c); break;
				}
			}
			return b.ToString();
		}
	}
}
