// Stand-in for the Windows Phone 8 platform, not the app: what the phone's host names for this run
// (storage folder, microphone WAV, GPS position, network, MessageBox answers) and where the stand-in
// reports what the user would see happen (message boxes, launchers, navigations).
using System;
using System.Collections.Generic;

namespace PhoneStandIn
{
	public static class Device
	{
		/// <summary>Folder that holds IsolatedStorageSettings and the web views' cookies between runs.</summary>
		public static string StorageFolder;
		/// <summary>16-bit mono PCM WAV file the microphone reads; null gives silence.</summary>
		public static string MicrophoneWav;
		/// <summary>Latitude and longitude the GPS reports; null when no position comes.</summary>
		public static double[] Position;
		public static bool NetworkAvailable = true;
		/// <summary>Answers for MessageBox.Show, in order; OK when empty.</summary>
		public static readonly Queue<string> MessageBoxAnswers = new Queue<string>();
		/// <summary>Receives one line per thing the user sees happen.</summary>
		public static Action<string> Report = delegate { };
	}
}
