// Stand-in for the Windows Phone 8 platform (System.Windows.Navigation), not the app.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;

namespace System.Windows.Navigation
{
	public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);
	public delegate void NavigatingCancelEventHandler(object sender, NavigatingCancelEventArgs e);
	public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
	public delegate void NavigationStoppedEventHandler(object sender, NavigationEventArgs e);
	public delegate void LoadCompletedEventHandler(object sender, NavigationEventArgs e);

	public enum NavigationMode { New, Back, Forward, Refresh, Reset }

	public class NavigationEventArgs : EventArgs
	{
		public NavigationEventArgs(object content, Uri uri)
		{
			Content = content;
			Uri = uri;
		}
		public object Content { get; }
		public Uri Uri { get; }
		public NavigationMode NavigationMode { get; set; }
		public bool IsNavigationInitiator { get; set; } = true;
	}

	public class NavigatingCancelEventArgs : CancelEventArgs
	{
		public NavigatingCancelEventArgs(Uri uri, NavigationMode mode)
		{
			Uri = uri;
			NavigationMode = mode;
		}
		public Uri Uri { get; }
		public NavigationMode NavigationMode { get; }
		public bool IsCancelable => true;
		public bool IsNavigationInitiator => true;
	}

	public class NavigationFailedEventArgs : EventArgs
	{
		public NavigationFailedEventArgs(Uri uri, Exception exception)
		{
			Uri = uri;
			Exception = exception;
		}
		public Uri Uri { get; }
		public Exception Exception { get; }
		public bool Handled { get; set; }
	}

	public sealed class JournalEntry
	{
		internal JournalEntry(Uri source, object page)
		{
			Source = source;
			Page = page;
		}
		public Uri Source { get; }
		/// <summary>The page instance kept for going back.</summary>
		internal object Page { get; }
	}

	public sealed class NavigationContext
	{
		internal NavigationContext(Uri uri)
		{
			var q = new Dictionary<string, string>();
			string s = uri.OriginalString;
			int i = s.IndexOf('?');
			if (i >= 0)
			{
				foreach (var pair in s.Substring(i + 1).Split('&', StringSplitOptions.RemoveEmptyEntries))
				{
					int eq = pair.IndexOf('=');
					q[Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
				}
			}
			QueryString = q;
		}
		public IDictionary<string, string> QueryString { get; }
	}

	public sealed class NavigationService
	{
		readonly Frame frame;
		internal NavigationService(Frame frame) { this.frame = frame; }
		public bool CanGoBack => frame.CanGoBack;
		public bool CanGoForward => false;
		public Uri Source => frame.Source;
		public Uri CurrentSource => frame.CurrentSource;
		public IEnumerable<JournalEntry> BackStack => frame.BackStack;
		public bool Navigate(Uri source) => frame.Navigate(source);
		public void GoBack() => frame.GoBack();
		public JournalEntry RemoveBackEntry() => frame.RemoveBackEntry();
		public event NavigatedEventHandler Navigated { add => frame.Navigated += value; remove => frame.Navigated -= value; }
		public event NavigationFailedEventHandler NavigationFailed { add => frame.NavigationFailed += value; remove => frame.NavigationFailed -= value; }
	}

	public abstract class UriMapperBase
	{
		public abstract Uri MapUri(Uri uri);
	}

	public sealed class UriMapper : UriMapperBase
	{
		public Collection<UriMapping> UriMappings { get; } = new Collection<UriMapping>();

		/// <summary>The first mapping that matches, else the URI itself.</summary>
		public override Uri MapUri(Uri uri)
		{
			foreach (var m in UriMappings)
			{
				var mapped = m.MapUri(uri);
				if (mapped != null)
				{
					return mapped;
				}
			}
			return uri;
		}
	}

	public sealed class UriMapping
	{
		public Uri Uri { get; set; }
		public Uri MappedUri { get; set; }

		/// <summary>Maps a URI whose path equals Uri's; the original query is kept. Null when it does not match.</summary>
		public Uri MapUri(Uri uri)
		{
			if (Uri == null || MappedUri == null)
			{
				return null;
			}
			string s = uri.OriginalString;
			int q = s.IndexOf('?');
			string path = q < 0 ? s : s.Substring(0, q);
			if (!string.Equals(path, Uri.OriginalString, StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			string mapped = MappedUri.OriginalString;
			if (q >= 0)
			{
				mapped += (mapped.Contains('?') ? "&" : "?") + s.Substring(q + 1);
			}
			return new Uri(mapped, UriKind.RelativeOrAbsolute);
		}
	}
}

namespace Microsoft.Phone.Navigation
{
	internal static class NamespaceMarker { }
}
