// Stand-in for the Windows Phone 8 platform (System.Windows.Navigation), not the app.
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace System.Windows.Navigation
{
	public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);
	public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
	public delegate void LoadCompletedEventHandler(object sender, NavigationEventArgs e);

	public class NavigationEventArgs : EventArgs
	{
		public NavigationEventArgs(Uri uri) { Uri = uri; }
		public Uri Uri { get; }
		public bool IsNavigationInitiator { get; internal set; } = true;
		public NavigationMode NavigationMode { get; internal set; }
	}

	/// <summary>
	/// This stub has only New and Back. The platform's enum also has Forward and Refresh and, on
	/// Windows Phone 8, Reset.
	/// </summary>
	public enum NavigationMode { New, Back }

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

	public sealed class NavigationService
	{
		readonly Frame frame;
		internal NavigationService(Frame frame) { this.frame = frame; }
		public bool CanGoBack => frame.CanGoBack;
		public bool Navigate(Uri source) => frame.Navigate(source);
		public void GoBack() => frame.GoBack();
		public JournalEntry RemoveBackEntry() => frame.RemoveBackEntry();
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
			// This matches only the whole path, ignoring case. The platform's UriMapping also
			// matches {name} placeholders in Uri and fills them into MappedUri, which this stub
			// does not do.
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
