// Replacement for the remote services (not the real service): the voice protocol. Audio from the
// S3Requests of "up" is streamed into Debian's pocketsphinx_continuous as it comes in, and each new
// hypothesis goes back on "down" (same pair) as an S3Response with the recogniser event.
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading.Channels;
using ProtoBuf;
using speech.s3;

namespace SearchServer
{
	static class Voice
	{
		const int AudioInfoTag = 293100, AudioDataTag = 293101, RecognizerEventTag = 1253625;

		class Session
		{
			public readonly Channel<byte[]> Out = Channel.CreateUnbounded<byte[]>();
			public readonly Channel<byte[]> Audio = Channel.CreateUnbounded<byte[]>();
			public int Rate = 16000;
			public volatile bool Complete;
		}

		static readonly ConcurrentDictionary<string, Session> sessions = new();

		static Session Get(Request req) => sessions.GetOrAdd(req.Get("pair") ?? "", _ => new Session());

		// Chunks of <UInt32 BE N><N bytes S3Request> (others, such as the opening marker, are skipped);
		// ends at end_of_data, a 0 / unreadable size line or EOF.
		public static async Task Up(Request req, Conn c)
		{
			var s = Get(req);
			var recognising = Recognise(s);
			try
			{
				string line;
				while ((line = await c.ReadLine()) != null)
				{
					if (!int.TryParse(line.Split(';')[0].Trim('\0', ' '), System.Globalization.NumberStyles.HexNumber, null, out int n) || n == 0)
					{
						break;
					}
					byte[] chunk = await c.Read(n);
					await c.ReadLine();
					if (n < 4 || BinaryPrimitives.ReadUInt32BigEndian(chunk) != n - 4)
					{
						continue;
					}
					var r = Serializer.Deserialize<S3Request>(new MemoryStream(chunk, 4, n - 4));
					if (Extensible.TryGetValue(r, AudioInfoTag, out S3AudioInfo info) && info.sample_rate_hz > 0)
					{
						s.Rate = (int)info.sample_rate_hz;
					}
					if (Extensible.TryGetValue(r, AudioDataTag, out S3AudioData data) && data.audio != null)
					{
						s.Audio.Writer.TryWrite(data.audio);
					}
					if (r.end_of_data)
					{
						s.Complete = true;
						break;
					}
				}
				await c.Stream.WriteAsync("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"u8.ToArray());
			}
			finally
			{
				s.Audio.Writer.TryComplete();
				await recognising;
				sessions.TryRemove(req.Get("pair") ?? "", out _);
			}
		}

		// Chunked reply: one chunk <4 bytes BE length><S3Response> per message.
		public static async Task Down(Request req, Stream stream)
		{
			var s = Get(req);
			await stream.WriteAsync("HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nTransfer-Encoding: chunked\r\n\r\n"u8.ToArray());
			await foreach (byte[] msg in s.Out.Reader.ReadAllAsync())
			{
				var b = new MemoryStream();
				b.Write(System.Text.Encoding.ASCII.GetBytes((msg.Length + 4).ToString("x") + "\r\n"));
				var len = new byte[4];
				BinaryPrimitives.WriteUInt32BigEndian(len, (uint)msg.Length);
				b.Write(len);
				b.Write(msg);
				b.Write("\r\n"u8);
				await stream.WriteAsync(b.ToArray());
			}
			await stream.WriteAsync("0\r\n\r\n"u8.ToArray());
		}

		// One pocketsphinx_continuous per session reads the audio (raw 16 kHz) on stdin as it comes in and
		// prints a hypothesis whenever an utterance ends. The first audio brings an empty hypothesis (the
		// recogniser is listening), each utterance its text, starting where the previous one was printed;
		// the status follows when the upload ends.
		static async Task Recognise(Session s)
		{
			bool ok = true;
			try
			{
				var psi = new ProcessStartInfo("pocketsphinx_continuous") { RedirectStandardInput = true, RedirectStandardOutput = true };
				foreach (string a in new[] { "-infile", "/dev/stdin", "-logfn", "/dev/null" })
				{
					psi.ArgumentList.Add(a);
				}
				using var p = Process.Start(psi);
				long fed = 0;
				var reading = Task.Run(async () =>
				{
					long start = 0;
					string line;
					while ((line = await p.StandardOutput.ReadLineAsync()) != null)
					{
						long end = Interlocked.Read(ref fed);
						if (line.Trim() != "")
						{
							Send(s, Partial(line.Trim(), start, end));
						}
						start = end;
					}
				});
				await foreach (byte[] audio in s.Audio.Reader.ReadAllAsync())
				{
					if (Interlocked.Read(ref fed) == 0)
					{
						Send(s, Partial("", 0, 0));
					}
					byte[] pcm = To16k(audio, s.Rate);
					await p.StandardInput.BaseStream.WriteAsync(pcm);
					await p.StandardInput.BaseStream.FlushAsync();
					Interlocked.Add(ref fed, pcm.Length);
				}
				p.StandardInput.Close();
				await reading;
				await p.WaitForExitAsync();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("recogniser: " + e.Message);
				ok = false;
			}
			Send(s, new S3Response { status = ok && s.Complete ? S3Response.S3Status.DONE_SUCCESS : S3Response.S3Status.DONE_ERROR });
			s.Out.Writer.Complete();
		}

		// start and end in bytes of 16 kHz audio.
		static S3Response Partial(string text, long start, long end)
		{
			var partial = new greco.PartialResult { start_time_usec = start * 1000000 / 32000, end_time_usec = end * 1000000 / 32000 };
			partial.part.Add(new greco.PartialPart { text = text });
			var r = new S3Response { status = S3Response.S3Status.IN_PROGRESS };
			Extensible.AppendValue(r, RecognizerEventTag, new RecognizerEvent { recognition_event = new greco.RecognitionEvent { partial_result = partial } });
			return r;
		}

		static void Send(Session s, S3Response r)
		{
			var m = new MemoryStream();
			Serializer.Serialize(m, r);
			s.Out.Writer.TryWrite(m.ToArray());
		}

		// 16-bit LE mono PCM at rate, linearly resampled to 16 kHz.
		static byte[] To16k(byte[] pcm, int rate)
		{
			if (rate == 16000)
			{
				return pcm;
			}
			int n = pcm.Length / 2, m = (int)((long)n * 16000 / rate);
			var o = new byte[m * 2];
			for (int i = 0; i < m; i++)
			{
				double x = (double)i * rate / 16000;
				int a = Math.Min((int)x, n - 1), b = Math.Min(a + 1, n - 1);
				short sa = BinaryPrimitives.ReadInt16LittleEndian(pcm.AsSpan(2 * a)), sb = BinaryPrimitives.ReadInt16LittleEndian(pcm.AsSpan(2 * b));
				BinaryPrimitives.WriteInt16LittleEndian(o.AsSpan(2 * i), (short)(sa + (sb - sa) * (x - a)));
			}
			return o;
		}
	}
}
