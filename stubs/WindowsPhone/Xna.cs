// Stand-in for the Windows Phone 8 platform, not the app: the XNA pieces the app uses. The microphone
// plays the host's WAV file (PhoneStandIn.Device.MicrophoneWav) in real time, silence after its end.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Xna.Framework.Audio;

namespace Microsoft.Xna.Framework
{
	public static class FrameworkDispatcher
	{
		/// <summary>Raises the microphone's pending BufferReady events.</summary>
		public static void Update()
		{
			Microphone.Pump();
		}
	}

	public static class TitleContainer
	{
		/// <summary>Opens a file installed beside the app (the stand-in's folder, else the host's).</summary>
		public static Stream OpenStream(string name)
		{
			string path = Path.Combine(Path.GetDirectoryName(typeof(TitleContainer).Assembly.Location) ?? "", name);
			if (!File.Exists(path))
			{
				path = Path.Combine(AppContext.BaseDirectory, name);
			}
			return File.OpenRead(path);
		}
	}
}

namespace Microsoft.Xna.Framework.Audio
{
	public enum MicrophoneState
	{
		Started = 0,
		Stopped = 1,
	}

	public sealed class Microphone
	{
		static Microphone current;
		byte[] pcm = new byte[0];	// 16-bit mono samples of the WAV file
		int sampleRate = 16000;
		readonly Stopwatch clock = new Stopwatch();
		int raised;	// buffers announced since Start
		long consumed;	// bytes handed out by GetData since Start

		public static Microphone Default => current ??= new Microphone();

		public event EventHandler<EventArgs> BufferReady;
		public TimeSpan BufferDuration { get; set; } = TimeSpan.FromSeconds(1);
		public MicrophoneState State { get; private set; } = MicrophoneState.Stopped;

		public int SampleRate
		{
			get
			{
				Load();
				return sampleRate;
			}
		}

		public int GetSampleSizeInBytes(TimeSpan duration)
		{
			Load();
			return (int)(duration.TotalSeconds * sampleRate) * 2;
		}

		int BufferBytes => (int)(BufferDuration.TotalSeconds * sampleRate) * 2;

		/// <summary>Starts a take from the beginning of the WAV file.</summary>
		public void Start()
		{
			Load();
			raised = 0;
			consumed = 0;
			clock.Restart();
			State = MicrophoneState.Started;
		}

		public void Stop()
		{
			clock.Stop();
			State = MicrophoneState.Stopped;
		}

		/// <summary>Copies the next announced audio into buffer; returns the byte count.</summary>
		public int GetData(byte[] buffer)
		{
			int n = (int)Math.Min(buffer.Length, (long)raised * BufferBytes - consumed);
			for (int i = 0; i < n; i++)
			{
				buffer[i] = consumed + i < pcm.Length ? pcm[consumed + i] : (byte)0;
			}
			consumed += n;
			return n;
		}

		internal static void Pump()
		{
			Microphone m = current;
			if (m == null || m.State != MicrophoneState.Started)
			{
				return;
			}
			// One BufferReady per BufferDuration of time elapsed since Start.
			while (m.raised < (int)(m.clock.Elapsed.Ticks / m.BufferDuration.Ticks))
			{
				m.raised++;
				m.BufferReady?.Invoke(m, EventArgs.Empty);
			}
		}

		// Reads the WAV file the host names now; none gives silence.
		void Load()
		{
			string path = PhoneStandIn.Device.MicrophoneWav;
			byte[] wav = path == null ? new byte[0] : File.ReadAllBytes(path);
			byte[] data = new byte[0];
			int rate = 16000;
			// RIFF chunks after the 12-byte header: "fmt " gives the rate, "data" the samples.
			for (int at = 12; at + 8 <= wav.Length; )
			{
				string id = Encoding.ASCII.GetString(wav, at, 4);
				int size = BitConverter.ToInt32(wav, at + 4);
				if (id == "fmt ")
				{
					rate = BitConverter.ToInt32(wav, at + 12);
				}
				else if (id == "data")
				{
					data = wav[(at + 8)..Math.Min(wav.Length, at + 8 + size)];
				}
				at += 8 + size + (size & 1);
			}
			pcm = data;
			sampleRate = rate;
		}
	}
}

namespace Microsoft.Xna.Framework.Media
{
	public enum MediaState
	{
		Stopped = 0,
		Playing = 1,
		Paused = 2,
	}

	/// <summary>No music plays on the stand-in.</summary>
	public static class MediaPlayer
	{
		public static MediaState State => MediaState.Stopped;
		public static void Pause() { }
		public static void Resume() { }
	}
}
