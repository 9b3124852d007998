/*
 * Tests voice search in two ways. End-to-end tests give PhoneHost a microphone WAV built by
 * espeak-ng and sox, then check the screens and the server's request log. Protocol tests use
 * VoiceSession: a TcpListener plays the voice server, and VoiceServerCommunications opens an up
 * and a down connection to it, taken from the ServerBase setting. Client calls run through
 * OneAtATime so they happen one at a time. Both directions use HTTP chunks, and each chunk holds a
 * 4-byte big-endian length followed by a protobuf message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using PhoneStandIn;
using ProtoBuf;
using speech.s3;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Model;
using Xunit;

namespace SyneTor.Tests
{
	/// <summary>Issue "Voice search": microphone, the voice protocol, the recognised query searched.</summary>
	public class VoiceTests
	{
		static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

		/// <summary>A 16 kHz mono WAV in the storage folder: the words spoken by espeak-ng, or silence when words is null.</summary>
		static string Wav(TempStorage storage, string words)
		{
			// The folder may not exist yet, and both tools write their output into it.
			Directory.CreateDirectory(storage.Folder);
			string spoken = Path.Combine(storage.Folder, "spoken.wav"), wav = Path.Combine(storage.Folder, "microphone.wav");
			if (words == null)
			{
				// With -n as the input, sox makes a file of pure silence; trim 0 3 makes it three
				// seconds long at 16 kHz, mono, 16-bit.
				Run("sox", "-n", "-r", "16000", "-c", "1", "-b", "16", wav, "trim", "0", "3");
			}
			else
			{
				Run("espeak-ng", "-v", "en-us", "-s", "150", "-w", spoken, words);
				// Converts espeak's output to 16 kHz, mono, 16-bit and adds 0.5 s of silence
				// before the speech and 1.5 s after it. -R asks sox for repeatable output.
				Run("sox", "-R", spoken, "-r", "16000", "-c", "1", "-b", "16", wav, "pad", "0.5", "1.5");
			}
			return wav;
		}

		static void Run(string program, params string[] args)
		{
			var info = new ProcessStartInfo(program);
			foreach (string a in args)
			{
				// ArgumentList passes each argument unchanged, so "new york city" reaches
				// espeak-ng as one argument.
				info.ArgumentList.Add(a);
			}
			using (Process p = Process.Start(info))
			{
				p.WaitForExit();
				// A tool that exits with a non-zero code fails the test before its file is used.
				Assert.Equal(0, p.ExitCode);
			}
		}

		[Fact]
		public void SpokenWordsAreRecognisedAndSearched()
		{
			using (var storage = new TempStorage())
			using (var server = new Server())
			using (PhoneHost phone = storage.Phone(server.Url, microphone: Wav(storage, "new york city")))
			{
				phone.LaunchToMainPage();
				string screen = phone.Do("tap voice search");
				Assert.StartsWith("page: /View/VoiceSearchPage.xaml", screen);
				// The first screen can show either text, depending on how far the recogniser has
				// got.
				Assert.Matches("InformationPanel \\(TextBlock\\): (Starting\\.\\.\\.|Speak now)\n", screen);
				// The words show as they are recognised, then the page goes back and searches them.
				Assert.True(phone.WaitFor(s => s.Contains("InformationPanel (TextBlock): new york city\n"), Timeout), phone.Screen());
				// The search URL carries the query form-encoded, with spaces as +, after the
				// voice-search source value.
				Assert.True(phone.WaitFor(s => s.StartsWith("page: /View/MainPage.xaml") && s.Contains("source=mobilesearchapp-vs&q=new+york+city&"), Timeout), phone.Screen());
				Assert.Contains("txtSearch (TextBox): \"new york city\"", phone.Screen());
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void SilenceShowsTheFailureAndSearchesNothing()
		{
			using (var storage = new TempStorage())
			using (var server = new Server("--log", storage.RequestLog))
			using (PhoneHost phone = storage.Phone(server.Url, microphone: Wav(storage, null)))
			{
				phone.LaunchToMainPage();
				phone.Do("tap voice search");
				// Three seconds of silence give no words, so the page shows the failure text and
				// stays on the voice page.
				Assert.True(phone.WaitFor(s => s.Contains("InformationPanel (TextBlock): Didn't get that. Tap the microphone to try again."), Timeout), phone.Screen());
				Assert.StartsWith("page: /View/VoiceSearchPage.xaml", phone.Screen());
				Assert.DoesNotContain(storage.Requests(), r => r.StartsWith("GET /search?"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void MicTapWhileListeningCancelsAndGoesBack()
		{
			using (var storage = new TempStorage())
			using (var server = new Server("--log", storage.RequestLog))
			using (PhoneHost phone = storage.Phone(server.Url, microphone: Wav(storage, null)))
			{
				phone.LaunchToMainPage();
				phone.Do("tap voice search");
				// Tapping Mic counts as a cancel only while the recogniser is listening, so the
				// test waits for "Speak now" first.
				Assert.True(phone.WaitFor(s => s.Contains("InformationPanel (TextBlock): Speak now"), Timeout), phone.Screen());
				string screen = phone.Do("tap Mic");
				Assert.StartsWith("page: /View/MainPage.xaml", screen);
				// No web view on the main page means no search was started.
				Assert.DoesNotContain("webView (WebBrowser)", screen);
				Assert.DoesNotContain(storage.Requests(), r => r.StartsWith("GET /search?"));
				TempStorage.NoExceptions(phone);
			}
		}

		[Fact]
		public void QueryJoinsSegmentsByStartTime()
		{
			var query = new VoiceSearchQuery();
			query.UpdateQuery("new", 0);
			query.UpdateQuery(" new york ", 0);	// same start: replaces the segment's text
			query.UpdateQuery("city", 2000000);	// later start: a new segment
			query.UpdateQuery("town", 1000000);	// earlier start than the last segment: dropped
			// The expected string shows that the replaced segment lost its outer spaces and that
			// one space joins the two segments.
			Assert.Equal("new york city", query.GetQuery());
		}

		/// <summary>Runs callbacks one at a time, as the phone's UI thread does.</summary>
		sealed class OneAtATime : SynchronizationContext
		{
			/// <summary>
			/// A posted callback runs on the thread pool but goes through Send, so it also takes
			/// the lock and waits its turn.
			/// </summary>
			public override void Post(SendOrPostCallback d, object state) => ThreadPool.QueueUserWorkItem(_ => Send(d, state));

			public override void Send(SendOrPostCallback d, object state)
			{
				lock (this)
				{
					// While the callback runs, Current is this context, so work it captures and
					// posts comes back here; the earlier context is restored afterwards.
					SynchronizationContext before = Current;
					SetSynchronizationContext(this);
					try
					{
						d(state);
					}
					finally
					{
						SetSynchronizationContext(before);
					}
				}
			}
		}

		/// <summary>The two connections a session opens to the listener, with their request heads.</summary>
		sealed class VoiceSession : IDisposable
		{
			/// <summary>
			/// Port 0 lets the system pick a free port, which is read back from LocalEndpoint
			/// below.
			/// </summary>
			readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			public readonly OneAtATime Ui = new OneAtATime();
			public readonly VoiceServerCommunications Client = new VoiceServerCommunications();
			public readonly ManualResetEventSlim Ready = new ManualResetEventSlim();
			public NetworkStream Up, Down;
			public string UpHead, DownHead;

			public VoiceSession(Action<string, long> resultReceived)
			{
				listener.Start();
				IsolatedStorageSettings.ApplicationSettings["ServerBase"] = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
				// SetUpConnection runs on the one-at-a-time context, and Ready.Set is its
				// completion callback, which is awaited after both connections arrive.
				Ui.Send(_ => Client.SetUpConnection(resultReceived, Ready.Set), null);
				// The two connections can arrive in either order, so each one is sorted by the
				// path in its request head.
				for (int i = 0; i < 2; i++)
				{
					NetworkStream s = listener.AcceptTcpClient().GetStream();
					// A client that stops sending makes the read throw after 10 s instead of
					// hanging the test.
					s.ReadTimeout = 10000;
					string head = Encoding.ASCII.GetString(ReadUntil(s, "\r\n\r\n"u8.ToArray()));
					if (head.Contains("/up?"))
					{
						(Up, UpHead) = (s, head);
					}
					else
					{
						(Down, DownHead) = (s, head);
					}
				}
				Assert.True(Ready.Wait(10000));
			}

			public static byte[] ReadUntil(Stream s, byte[] end)
			{
				var bytes = new MemoryStream();
				// After each byte, the last end.Length bytes are compared with end. The loop stops
				// at that match or at the end of the stream, and the returned bytes include the
				// end bytes.
				while (bytes.Length < end.Length || !bytes.ToArray().AsSpan((int)bytes.Length - end.Length).SequenceEqual(end))
				{
					int b = s.ReadByte();
					if (b < 0)
					{
						break;
					}
					bytes.WriteByte((byte)b);
				}
				return bytes.ToArray();
			}

			public void Dispose()
			{
				// The client is cancelled on its context before the listener stops. Removing
				// ServerBase leaves no setting behind for other tests.
				Ui.Send(_ => Client.Cancel(), null);
				listener.Stop();
				IsolatedStorageSettings.ApplicationSettings.Remove("ServerBase");
			}
		}

		[Fact]
		public void UpStreamSendsMarkerHeaderAudioAndEndInChunks()
		{
			using (var session = new VoiceSession((text, start) => { }))
			{
				Assert.Matches(@"^POST http://127\.0\.0\.1:\d+/m/voice-search/up\?pair=([0-9a-f]+) HTTP/1\.1\r\n", session.UpHead);
				Assert.Contains("Transfer-Encoding: chunked\r\n", session.UpHead);
				// Both connections must carry the same pair value.
				string pair = session.UpHead.Split("pair=")[1].Split(' ')[0];
				Assert.Contains("/m/voice-search/down?pair=" + pair + " HTTP/1.1\r\n", session.DownHead);
				Assert.Contains("Content-Length: 0\r\n", session.DownHead);

				byte[] audio = { 1, 2, 3, 4, 5, 6 };
				session.Ui.Send(_ =>
				{
					session.Client.PostData(audio);
					session.Client.PostFinal();
				}, null);
				// Reads the whole chunked body, up to and including the zero-length last chunk.
				byte[] body = VoiceSession.ReadUntil(session.Up, "0\r\n\r\n"u8.ToArray());

				// The 10-byte marker chunk: UInt16 0, then the UInt64 marker, big-endian.
				Assert.Equal(Encoding.ASCII.GetBytes("a\r\n").Concat(new byte[] { 0, 0, 0xC5, 0x48, 0x23, 0x2A, 0xF5, 0xC8, 0x05, 0xFF }).Concat("\r\n"u8.ToArray()), body.Take(15));
				var requests = new System.Collections.Generic.List<S3Request>();
				// Skips the 15-byte marker chunk: 3 bytes of size line, 10 data bytes and the
				// CRLF.
				int at = 15;
				while (body[at] != '0')
				{
					int lineEnd = Array.IndexOf(body, (byte)'\n', at);
					// The hex size runs from at up to the \r before the \n.
					int size = Convert.ToInt32(Encoding.ASCII.GetString(body, at, lineEnd - at - 1), 16);
					int length = (body[lineEnd + 1] << 24) | (body[lineEnd + 2] << 16) | (body[lineEnd + 3] << 8) | body[lineEnd + 4];
					// A chunk's size counts the 4 length bytes plus the message, so a size line of
					// "e" means a 10-byte message.
					Assert.Equal(size - 4, length);
					requests.Add(Serializer.Deserialize<S3Request>(new MemoryStream(body, lineEnd + 5, length)));
					// Moves past the \n, the data and the closing CRLF, to the next size line.
					at = lineEnd + 1 + size + 2;
				}
				// The only thing left after the loop must be the 5-byte last chunk "0\r\n\r\n".
				Assert.Equal(body.Length - 5, at);
				// The three requests are the header, one audio request and the end-of-data
				// request.
				Assert.Equal(3, requests.Count);

				S3Request header = requests[0];
				Assert.Equal("recognizer", header.service);
				S3AudioInfo info = Extensible.GetValue<S3AudioInfo>(header, 293100);
				Assert.Equal(16000, info.sample_rate_hz);
				Assert.Equal(greco.RecognizerSessionParams.AudioType.LINEAR16, info.encoding);
				Assert.True(Extensible.GetValue<S3RecognizerInfo>(header, 294500).enable_partial_results);
				Assert.Equal(audio, Extensible.GetValue<S3AudioData>(requests[1], 293101).audio);
				Assert.False(requests[1].end_of_data);
				Assert.True(requests[2].end_of_data);
			}
		}

		static byte[] DownChunk(S3Response response)
		{
			var message = new MemoryStream();
			Serializer.Serialize(message, response);
			byte[] m = message.ToArray();
			// Builds the same framing as the up stream: the hex size covers the 4-byte big-endian
			// length and the message.
			return Encoding.ASCII.GetBytes((m.Length + 4).ToString("x") + "\r\n")
				.Concat(new byte[] { (byte)(m.Length >> 24), (byte)(m.Length >> 16), (byte)(m.Length >> 8), (byte)m.Length })
				.Concat(m).Concat("\r\n"u8.ToArray()).ToArray();
		}

		static S3Response Partial(long start, params string[] parts)
		{
			// Builds an IN_PROGRESS response whose partial result holds the given parts at the
			// given start time.
			var partial = new greco.PartialResult { start_time_usec = start };
			foreach (string p in parts)
			{
				partial.part.Add(new greco.PartialPart { text = p });
			}
			var response = new S3Response { status = S3Response.S3Status.IN_PROGRESS };
			Extensible.AppendValue(response, 1253625, new RecognizerEvent { recognition_event = new greco.RecognitionEvent { partial_result = partial } });
			return response;
		}

		[Fact]
		public void DownStreamPartialGivesTextAndFinalStatusCloses()
		{
			var results = new System.Collections.Concurrent.BlockingCollection<string>();
			using (var session = new VoiceSession((text, start) => results.Add(text + "@" + start)))
			{
				// The response head goes out first, then the chunks.
				session.Down.Write("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n"u8);
				// An empty partial is an answer without text: no result, but the session has heard from the server.
				Assert.False(session.Client.HasReceivedResults());
				session.Down.Write(DownChunk(Partial(0)));
				// The down stream is read on another thread, so the test polls for the flag.
				Assert.True(SpinWait.SpinUntil(session.Client.HasReceivedResults, 10000));
				Assert.Empty(results);
				session.Down.Write(DownChunk(Partial(500000, "new ", "york")));
				Assert.True(results.TryTake(out string result, 10000));
				// The parts are joined as sent ("new " + "york"), and the start time arrives as
				// the second argument.
				Assert.Equal("new york@500000", result);

				// A final status ends the session: the client closes the up stream too.
				session.Down.Write(DownChunk(new S3Response { status = S3Response.S3Status.DONE_SUCCESS }));
				// Reading to the end of the up stream shows that the client closed its side.
				while (session.Up.ReadByte() >= 0)	// to the end of the stream; throws after the read timeout
				{
				}
				Assert.Empty(results);
			}
		}

		[Fact]
		public void DownStreamClosedBeforeItsLastChunkStopsReading()
		{
			// Not in a using block, because Dispose is called only after the context has been
			// shown to be free.
			var session = new VoiceSession((text, start) => { });
			session.Down.Write("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n"u8);
			session.Down.Close();
			// Gives the reader time to reach the closed stream.
			Thread.Sleep(500);
			// The reader is done with the closed stream: the UI thread is free (and can close the session).
			var free = new ManualResetEventSlim();
			// The posted callback needs the context's lock, so free is set only if no other
			// callback is holding it.
			session.Ui.Post(_ => free.Set(), null);
			Assert.True(free.Wait(5000));
			session.Dispose();
		}
	}
}
