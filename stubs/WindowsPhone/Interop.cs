// Stand-in for the Windows Phone 8 platform (System.Windows.Interop, System.Windows.Resources), not the app.
using System;
using System.IO;

namespace System.Windows.Interop
{
	public class SilverlightHost
	{
		public Content Content { get; } = new Content();
		public Settings Settings { get; } = new Settings();
	}

	/// <summary>The screen: 480x800 in portrait, as the phone's default resolution.</summary>
	public class Content
	{
		public double ActualWidth { get; } = 480;
		public double ActualHeight { get; } = 800;
	}

	public class Settings
	{
		public bool EnableFrameRateCounter { get; set; }
		public bool EnableRedrawRegions { get; set; }
		public bool EnableCacheVisualization { get; set; }
	}
}

namespace System.Windows.Resources
{
	public class StreamResourceInfo
	{
		internal StreamResourceInfo(Stream stream) { Stream = stream; }
		public Stream Stream { get; }
	}
}
