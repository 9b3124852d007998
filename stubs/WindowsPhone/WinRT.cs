// Stand-in for the Windows Phone 8 platform, not the app: the WinRT async, socket and stream types,
// run over System.Net.Sockets (SslStream when TLS is asked), with WinRT's defaults (big-endian writer).
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;
using Encoding = System.Text.Encoding;

namespace Windows.Foundation
{
	public interface IAsyncAction
	{
		TaskAwaiter GetAwaiter();
	}

	public interface IAsyncOperation<TResult>
	{
		TaskAwaiter<TResult> GetAwaiter();
	}

	// Wraps a Task so that `await` works on the WinRT interfaces.
	internal sealed class AsyncTask : IAsyncAction
	{
		readonly Task task;
		public AsyncTask(Task task) { this.task = task; }
		public TaskAwaiter GetAwaiter() => task.GetAwaiter();
	}

	internal sealed class AsyncTask<TResult> : IAsyncOperation<TResult>
	{
		readonly Task<TResult> task;
		public AsyncTask(Task<TResult> task) { this.task = task; }
		public TaskAwaiter<TResult> GetAwaiter() => task.GetAwaiter();
	}
}

namespace Windows.Networking
{
	public sealed class HostName
	{
		public HostName(string hostName)
		{
			CanonicalName = hostName;
		}

		public string CanonicalName { get; }
	}
}

namespace Windows.Networking.Sockets
{
	public enum SocketProtectionLevel
	{
		PlainSocket = 0,
		Ssl = 1,
	}

	public sealed class StreamSocket : IDisposable
	{
		readonly TcpClient client = new TcpClient();
		Windows.Storage.Streams.NetStream stream;

		public Windows.Storage.Streams.IInputStream InputStream => stream;
		public Windows.Storage.Streams.IOutputStream OutputStream => stream;

		public IAsyncAction ConnectAsync(Windows.Networking.HostName remoteHostName, string remoteServiceName, SocketProtectionLevel protectionLevel)
		{
			return new AsyncTask(Connect(remoteHostName.CanonicalName, int.Parse(remoteServiceName), protectionLevel == SocketProtectionLevel.Ssl));
		}

		async Task Connect(string host, int port, bool ssl)
		{
			// As on the phone the action completes later, never within the call, even on loopback.
			await Task.Yield();
			await client.ConnectAsync(host, port).ConfigureAwait(false);
			Stream s = client.GetStream();
			if (ssl)
			{
				SslStream tls = new SslStream(s);
				await tls.AuthenticateAsClientAsync(host).ConfigureAwait(false);
				s = tls;
			}
			stream = new Windows.Storage.Streams.NetStream(s);
		}

		public void Dispose()
		{
			stream?.Stream.Dispose();
			client.Dispose();
		}
	}
}

namespace Windows.Storage.Streams
{
	public enum ByteOrder
	{
		LittleEndian = 0,
		BigEndian = 1,
	}

	public enum UnicodeEncoding
	{
		Utf8 = 0,
		Utf16LE = 1,
		Utf16BE = 2,
	}

	public interface IInputStream : IDisposable
	{
	}

	public interface IOutputStream : IDisposable
	{
	}

	// The socket's stream, seen as both WinRT stream interfaces.
	internal sealed class NetStream : IInputStream, IOutputStream
	{
		public readonly Stream Stream;
		public NetStream(Stream stream) { Stream = stream; }
		public void Dispose() => Stream.Dispose();
	}

	public sealed class DataReader : IDisposable
	{
		NetStream input;
		readonly MemoryStream buffer = new MemoryStream();	// loaded bytes; Position is the read point

		public DataReader(IInputStream inputStream)
		{
			input = (NetStream)inputStream;
		}

		public ByteOrder ByteOrder { get; set; } = ByteOrder.BigEndian;
		public UnicodeEncoding UnicodeEncoding { get; set; } = UnicodeEncoding.Utf8;
		public uint UnconsumedBufferLength => (uint)(buffer.Length - buffer.Position);

		/// <summary>Reads count more bytes into the buffer (fewer only at the end of the stream).</summary>
		public IAsyncOperation<uint> LoadAsync(uint count)
		{
			return new AsyncTask<uint>(Load(count));
		}

		async Task<uint> Load(uint count)
		{
			byte[] data = new byte[count];
			int got = 0;
			while (got < count)
			{
				int n = await input.Stream.ReadAsync(data, got, (int)count - got).ConfigureAwait(false);
				if (n == 0)
				{
					break;
				}
				got += n;
			}
			lock (buffer)
			{
				// Drop what was consumed, then append the new bytes.
				byte[] rest = buffer.ToArray()[(int)buffer.Position..];
				buffer.SetLength(0);
				buffer.Write(rest, 0, rest.Length);
				buffer.Write(data, 0, got);
				buffer.Position = 0;
			}
			return (uint)got;
		}

		/// <summary>Reads codeUnitCount code units (bytes in UTF-8, 2-byte units in UTF-16).</summary>
		public string ReadString(uint codeUnitCount)
		{
			byte[] bytes = new byte[UnicodeEncoding == UnicodeEncoding.Utf8 ? codeUnitCount : codeUnitCount * 2];
			ReadBytes(bytes);
			switch (UnicodeEncoding)
			{
				case UnicodeEncoding.Utf16LE: return Encoding.Unicode.GetString(bytes);
				case UnicodeEncoding.Utf16BE: return Encoding.BigEndianUnicode.GetString(bytes);
				default: return Encoding.UTF8.GetString(bytes);
			}
		}

		public void ReadBytes(byte[] value)
		{
			lock (buffer)
			{
				if (UnconsumedBufferLength < value.Length)
				{
					throw new InvalidOperationException("The operation attempted to access data outside the valid range");
				}
				buffer.Read(value, 0, value.Length);
			}
		}

		public IInputStream DetachStream()
		{
			NetStream s = input;
			input = null;
			return s;
		}

		public void Dispose()
		{
			input?.Dispose();
			input = null;
		}
	}

	public sealed class DataWriter : IDisposable
	{
		NetStream output;
		readonly MemoryStream buffer = new MemoryStream();
		Task<uint> lastStore = Task.FromResult(0u);

		public DataWriter(IOutputStream outputStream)
		{
			output = (NetStream)outputStream;
		}

		public ByteOrder ByteOrder { get; set; } = ByteOrder.BigEndian;

		public uint WriteString(string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			buffer.Write(bytes, 0, bytes.Length);
			return (uint)bytes.Length;
		}

		public void WriteByte(byte value) => buffer.WriteByte(value);
		public void WriteBytes(byte[] value) => buffer.Write(value, 0, value.Length);
		public void WriteUInt16(ushort value) => WriteNumber(BitConverter.GetBytes(value));
		public void WriteUInt32(uint value) => WriteNumber(BitConverter.GetBytes(value));
		public void WriteUInt64(ulong value) => WriteNumber(BitConverter.GetBytes(value));

		void WriteNumber(byte[] bytes)
		{
			if (BitConverter.IsLittleEndian != (ByteOrder == ByteOrder.LittleEndian))
			{
				Array.Reverse(bytes);
			}
			WriteBytes(bytes);
		}

		/// <summary>Sends the buffered bytes, after those of earlier stores.</summary>
		public IAsyncOperation<uint> StoreAsync()
		{
			byte[] data = buffer.ToArray();
			buffer.SetLength(0);
			lastStore = Store(lastStore, output, data);
			return new AsyncTask<uint>(lastStore);
		}

		static async Task<uint> Store(Task before, NetStream output, byte[] data)
		{
			await before.ConfigureAwait(false);
			await output.Stream.WriteAsync(data, 0, data.Length).ConfigureAwait(false);
			await output.Stream.FlushAsync().ConfigureAwait(false);
			return (uint)data.Length;
		}

		public IOutputStream DetachStream()
		{
			NetStream s = output;
			output = null;
			return s;
		}

		public void Dispose()
		{
			output?.Dispose();
			output = null;
		}
	}
}

// Only imported by the app. A namespace reaches the app's compilation only through a type in it.
namespace Windows.System
{
	internal static class NamespaceMarker
	{
	}
}

namespace Windows.ApplicationModel
{
	internal static class NamespaceMarker
	{
	}
}
