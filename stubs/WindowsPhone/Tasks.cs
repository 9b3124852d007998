// Stand-in for the Windows Phone 8 platform (Microsoft.Phone.Tasks), not the app: launchers report to the host.
using System;
using PhoneStandIn;

namespace Microsoft.Phone.Tasks
{
	public sealed class WebBrowserTask
	{
		public Uri Uri { get; set; }
		public void Show() => Device.Report("WebBrowserTask: " + Uri);
	}

	public sealed class MarketplaceDetailTask
	{
		public string ContentIdentifier { get; set; }
		/// <summary>
		/// The phone takes a null ContentIdentifier as this app's own; here it reports as empty.
		/// </summary>
		public void Show() => Device.Report("MarketplaceDetailTask: " + ContentIdentifier);
	}

	public sealed class ShareLinkTask
	{
		public string Title { get; set; }
		public Uri LinkUri { get; set; }
		public void Show() => Device.Report("ShareLinkTask: " + Title + " " + LinkUri);
	}

	public sealed class PhoneCallTask
	{
		public string PhoneNumber { get; set; }
		public void Show() => Device.Report("PhoneCallTask: " + PhoneNumber);
	}
}
