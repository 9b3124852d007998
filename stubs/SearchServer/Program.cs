// Replacement for the remote services (not the real service): a plain HTTP/1.1 server on 127.0.0.1.
// Usage: dotnet SearchServer.dll --port N [--latest VERSION] [--account EMAIL] [--words FILE] [--log FILE]
// (--port 0 picks a free port; --log appends each request's method and target to FILE). Prints
// "listening on http://127.0.0.1:N/" when ready.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SearchServer
{
	static class Program
	{
		public static int Port;
		public static string Latest;
		public static string Account = "user@example.com";
		public static string Words = "/usr/share/dict/american-english";
		public static string Log;
		public static string Base => "http://127.0.0.1:" + Port + "/";

		static async Task Main(string[] args)
		{
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				string v = args[i + 1];
				switch (args[i])
				{
					case "--port": Port = int.Parse(v); break;
					case "--latest": Latest = v; break;
					case "--account": Account = v; break;
					case "--words": Words = v; break;
					case "--log": Log = v; break;
				}
			}
			var listener = new TcpListener(IPAddress.Loopback, Port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Console.WriteLine("listening on " + Base);
			while (true)
			{
				var client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Serve(client));
			}
		}

		// One connection: requests in turn while the client keeps it alive.
		static async Task Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					var c = new Conn(client.GetStream());
					Request req;
					while ((req = await Request.Read(c)) != null)
					{
						if (Log != null)
						{
							lock (typeof(Program))
							{
								File.AppendAllText(Log, req.Method + " " + req.Path + (req.RawQuery == "" ? "" : "?" + req.RawQuery) + "\n");
							}
						}
						if (req.Path == "/m/voice-search/up")
						{
							await Voice.Up(req, c);
							return;
						}
						await req.ReadBody(c);
						if (req.Path == "/m/voice-search/down")
						{
							await Voice.Down(req, c.Stream);
							return;
						}
						var r = Pages.Handle(req);
						bool keep = req.Version == "HTTP/1.1" && !"close".Equals(req.Header("Connection"), StringComparison.OrdinalIgnoreCase);
						string head = "HTTP/1.1 " + r.Code + (r.Code == 200 ? " OK" : r.Code == 302 ? " Found" : " Not Found") + "\r\n"
							+ "Content-Type: " + r.Type + "\r\nContent-Length: " + r.Body.Length + "\r\n" + r.Headers
							+ "Connection: " + (keep ? "keep-alive" : "close") + "\r\n\r\n";
						await c.Stream.WriteAsync(Encoding.ASCII.GetBytes(head));
						await c.Stream.WriteAsync(r.Body);
						if (!keep)
						{
							return;
						}
					}
				}
				catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
				{
				}
			}
		}
	}

	// Buffered reader over the connection's stream.
	class Conn
	{
		public readonly Stream Stream;
		readonly byte[] buf = new byte[16384];
		int pos, len;

		public Conn(Stream s)
		{
			Stream = s;
		}

		async Task<bool> Fill()
		{
			pos = 0;
			len = await Stream.ReadAsync(buf);
			return len > 0;
		}

		// A line without its CRLF, or null at end of stream.
		public async Task<string> ReadLine()
		{
			var sb = new StringBuilder();
			while (true)
			{
				if (pos == len && !await Fill())
				{
					return sb.Length > 0 ? sb.ToString() : null;
				}
				char ch = (char)buf[pos++];
				if (ch == '\n')
				{
					return sb.ToString().TrimEnd('\r');
				}
				sb.Append(ch);
			}
		}

		public async Task<byte[]> Read(int n)
		{
			var r = new byte[n];
			for (int i = 0; i < n;)
			{
				if (pos == len && !await Fill())
				{
					throw new EndOfStreamException();
				}
				int k = Math.Min(n - i, len - pos);
				Array.Copy(buf, pos, r, i, k);
				pos += k;
				i += k;
			}
			return r;
		}
	}

	class Request
	{
		public string Method, Path, Version, RawQuery = "";
		public List<KeyValuePair<string, string>> Query = new();
		public Dictionary<string, string> Headers = new(StringComparer.OrdinalIgnoreCase);

		public string Get(string key) => Query.FirstOrDefault(p => p.Key == key).Value;

		public string Header(string key) => Headers.GetValueOrDefault(key);

		// Reads the request line and headers; accepts absolute-form targets.
		public static async Task<Request> Read(Conn c)
		{
			string line;
			do
			{
				line = await c.ReadLine();
				if (line == null)
				{
					return null;
				}
				line = line.Trim('\0', ' ');
			}
			while (line.Length == 0);
			var parts = line.Split(' ');
			var req = new Request { Method = parts[0], Version = parts.Length > 2 ? parts[2] : "HTTP/1.0" };
			string target = parts[1];
			if (target.StartsWith("http://") || target.StartsWith("https://"))
			{
				target = new Uri(target).PathAndQuery;
			}
			int q = target.IndexOf('?');
			req.Path = q < 0 ? target : target[..q];
			if (q >= 0)
			{
				req.RawQuery = target[(q + 1)..];
				foreach (string p in req.RawQuery.Split('&', StringSplitOptions.RemoveEmptyEntries))
				{
					int e = p.IndexOf('=');
					req.Query.Add(new(WebUtility.UrlDecode(e < 0 ? p : p[..e]), e < 0 ? "" : WebUtility.UrlDecode(p[(e + 1)..])));
				}
			}
			while (!string.IsNullOrEmpty(line = await c.ReadLine()))
			{
				int colon = line.IndexOf(':');
				if (colon > 0)
				{
					req.Headers[line[..colon].Trim()] = line[(colon + 1)..].Trim();
				}
			}
			return req;
		}

		// Reads and drops a Content-Length or chunked body.
		public async Task ReadBody(Conn c)
		{
			if ("chunked".Equals(Header("Transfer-Encoding"), StringComparison.OrdinalIgnoreCase))
			{
				int n;
				while ((n = Convert.ToInt32((await c.ReadLine()).Split(';')[0].Trim(), 16)) > 0)
				{
					await c.Read(n + 2);
				}
				while (!string.IsNullOrEmpty(await c.ReadLine()))
				{
				}
			}
			else if (int.TryParse(Header("Content-Length"), out int len) && len > 0)
			{
				await c.Read(len);
			}
		}
	}
}
