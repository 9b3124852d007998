// Replacement for the remote services (not the real service): every reply below is computed from
// the request. Sign-in is a plain stand-in: the real sign-in services are not rebuilt, signing in
// just sets a cookie for the --account email.
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace SearchServer
{
	record Reply(int Code, string Type, byte[] Body, string Headers = "");

	static class Pages
	{
		static readonly (string Tbm, string Name)[] Categories = { ("", "Web"), ("isch", "Images"), ("nws", "News"), ("vid", "Videos") };
		static readonly string[] Shown = { "q", "tbm", "safe", "hl", "rlz", "client", "source", "start" };
		static string[] words;

		public static Reply Handle(Request req)
		{
			switch (req.Path)
			{
				case "/searchdomaincheck": return Text(Program.Base);
				case "/complete/search": return Complete(req.Get("q") ?? "");
				case "/search": return Search(req);
				case "/page": return Page(req);
				case "/": return SignInCheck(req);
				case "/accounts/signin": return Redirect(req, "SID=" + Uri.EscapeDataString(Program.Account) + "; Path=/");
				case "/accounts/signout": return Redirect(req, "SID=; Max-Age=0; Path=/");
				case "/apps/versions/search/wp7/latest.txt": return Program.Latest == null ? NotFound() : Text(Program.Latest);
				case "/tools/pso/ping": return Text("rlzMI: " + Rlz(req.Get("brand") + "/" + req.Get("hl")));
			}
			if (req.Path.StartsWith("/img/") && req.Path.EndsWith(".png") && int.TryParse(req.Path[5..^4], out int n))
			{
				return new Reply(200, "image/png", req.Get("tbn") == null ? Png(64, 48, n) : Png(32, 24, n));
			}
			return NotFound();
		}

		static Reply Text(string s) => new(200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(s));

		static Reply Html(string s) => new(200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(s));

		static Reply NotFound() => new(404, "text/plain", Encoding.ASCII.GetBytes("not found"));

		// ["X",["X1",...]]: dictionary words starting with X's last word (same case first).
		static Reply Complete(string q)
		{
			words ??= File.ReadAllLines(Program.Words).Where(w => w.Length > 0 && !w.Contains('\'')).ToArray();
			int cut = q.LastIndexOf(' ') + 1;
			string last = q[cut..];
			var found = last.Length == 0 ? new string[0] : words.Where(w => w.Length > last.Length && w.StartsWith(last, StringComparison.OrdinalIgnoreCase))
				.OrderBy(w => w.StartsWith(last, StringComparison.Ordinal) ? 0 : 1).Take(10).Select(w => Json(q[..cut] + w)).ToArray();
			return Text("[" + Json(q) + ",[" + string.Join(",", found) + "]]");
		}

		static Reply Search(Request req)
		{
			string q = req.Get("q") ?? "", tbm = req.Get("tbm") ?? "";
			int.TryParse(req.Get("start"), out int start);
			string name = Categories.FirstOrDefault(c => c.Tbm == tbm).Name ?? tbm;
			var h = new StringBuilder();
			h.Append($"<!DOCTYPE html><html lang=\"{H(req.Get("hl"))}\"><head><meta charset=\"utf-8\"><title>{H(q)} - {name} results</title></head><body>\n");
			h.Append($"<h1>{name} results for {H(q)}</h1>\n<p>Language: {H(req.Get("hl") ?? "none")}; SafeSearch: {H(req.Get("safe") ?? "none")}; ");
			h.Append($"Client: {H(req.Get("client") ?? "none")}; RLZ: {H(req.Get("rlz") ?? "none")}; ");
			h.Append($"Source: {H(req.Get("source") ?? "typed")}; Location: {H(req.Header("Geo-Position") ?? "not sent")}</p>\n<p>Other parameters:");
			foreach (var p in req.Query.Where(p => !Shown.Contains(p.Key)))
			{
				h.Append($" {H(p.Key)}={H(p.Value)};");
			}
			h.Append("</p>\n<p>");
			foreach (var c in Categories)
			{
				h.Append($"<a href=\"{H(Link(req, "tbm", c.Tbm, "start"))}\">{c.Name}</a> ");
			}
			h.Append("</p>\n");
			string extra = tbm == "" ? "" : "&tbm=" + E(tbm);
			if (tbm == "isch")
			{
				var items = new List<string>();
				for (int i = 0; i < 6; i++)
				{
					int n = start + i + 1;
					string img = $"{Program.Base}img/{n}.png?q={E(q)}";
					h.Append($"<img src=\"{H(img)}\" width=\"64\" height=\"48\" alt=\"{H(q)} {n}\" onclick=\"window.external.notify('{{&quot;msg&quot;:&quot;click&quot;,&quot;value&quot;:&quot;{i}&quot;}}')\">\n");
					items.Add("{" + string.Join(",", $"\"i\":{Json("img" + n)}", $"\"u\":{Json(img)}", $"\"t\":{Json(q + " image " + n)}",
						$"\"sk\":{Json(Png(64, 48, n).Length.ToString())}", "\"w\":\"64\",\"h\":\"48\"", $"\"ih\":{Json("127.0.0.1:" + Program.Port)}",
						$"\"ru\":{Json($"{Program.Base}page?q={E(q)}&n={n}{extra}")}", $"\"tbn\":{{\"ht\":24,\"wh\":32,\"url\":{Json(img + "&tbn=1")}}}") + "}");
				}
				h.Append($"<script>{Notify("metadata", "[" + string.Join(",", items) + "]")}</script>\n");
			}
			else
			{
				h.Append($"<ol start=\"{start + 1}\">\n");
				for (int n = start + 1; n <= start + 5; n++)
				{
					h.Append($"<li><a href=\"{H($"{Program.Base}page?q={E(q)}&n={n}{extra}")}\">{H(q)} - {name} result {n}</a></li>\n");
				}
				h.Append("</ol>\n");
			}
			string tel = "555" + (100 + q.Length % 9900).ToString("D4");
			h.Append($"<p><a href=\"tel:{tel}\">Call {tel}</a></p>\n<p><a href=\"{H(Link(req, "start", (start + 10).ToString()))}\">Next page</a></p>\n</body></html>\n");
			return Html(h.ToString());
		}

		// A result page: shows what its query names.
		static Reply Page(Request req)
		{
			string q = req.Get("q") ?? "", n = req.Get("n") ?? "1";
			string back = Program.Base + "search?q=" + E(q) + (req.Get("tbm") == null ? "" : "&tbm=" + E(req.Get("tbm")));
			return Html($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{H(q)} - page {H(n)}</title></head><body>\n"
				+ $"<h1>{H(q)}</h1>\n<p>Page {H(n)} about {H(q)}.</p>\n<p><a href=\"{H(back)}\">Back to results</a></p>\n</body></html>\n");
		}

		// Notifies the sign-in state from the SID cookie; sign-in and sign-out continue back to this page.
		static Reply SignInCheck(Request req)
		{
			string sid = (req.Header("Cookie") ?? "").Split(';').Select(c => c.Trim()).Where(c => c.StartsWith("SID=")).Select(c => Uri.UnescapeDataString(c[4..])).FirstOrDefault() ?? "";
			string cont = Uri.EscapeDataString(Program.Base + (req.RawQuery == "" ? "" : "?" + req.RawQuery));
			string state = "{" + string.Join(",", "\"si\":" + (sid != "" ? "true" : "false"), "\"siu\":" + Json(Program.Base + "accounts/signin?continue=" + cont),
				"\"sou\":" + Json(Program.Base + "accounts/signout?continue=" + cont), "\"em\":" + Json(sid)) + "}";
			return Html($"<!DOCTYPE html><html><head><title>Sign-in check</title><script>{Notify("signin", state)}</script></head>"
				+ $"<body>{(sid != "" ? "Signed in as " + H(sid) : "Not signed in")}</body></html>\n");
		}

		static Reply Redirect(Request req, string cookie)
		{
			string to = req.Get("continue") ?? Program.Base;
			return new Reply(302, "text/plain", Encoding.ASCII.GetBytes("redirect"), "Location: " + to + "\r\nSet-Cookie: " + cookie + "\r\n");
		}

		// 15 characters of [A-Z0-9] from a hash of brand and language.
		static string Rlz(string s)
		{
			const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			return new string(SHA256.HashData(Encoding.UTF8.GetBytes(s)).Take(15).Select(b => chars[b % 36]).ToArray());
		}

		// The request's link with one parameter set (dropped when empty) and others removed.
		static string Link(Request req, string key, string value, string drop = null)
		{
			var pairs = req.Query.Where(p => p.Key != key && p.Key != drop).Select(p => E(p.Key) + "=" + E(p.Value)).ToList();
			if (value != "")
			{
				pairs.Add(key + "=" + E(value));
			}
			return Program.Base + "search?" + string.Join("&", pairs);
		}

		// window.external.notify('{"msg":M,"value":"<value as a JSON string>"}') as a JS statement.
		static string Notify(string msg, string value)
		{
			string m = "{\"msg\":" + Json(msg) + ",\"value\":" + Json(value) + "}";
			return "window.external.notify('" + m.Replace("\\", "\\\\").Replace("'", "\\'") + "');";
		}

		static string Json(string s)
		{
			var sb = new StringBuilder("\"");
			foreach (char ch in s)
			{
				sb.Append(ch switch
				{
					'"' => "\\\"",
					'\\' => "\\\\",
					< ' ' or '<' => $"\\u{(int)ch:x4}",
					_ => ch.ToString()
				});
			}
			return sb.Append('"').ToString();
		}

		static string H(string s) => WebUtility.HtmlEncode(s ?? "");

		static string E(string s) => Uri.EscapeDataString(s).Replace("%20", "+");

		// A grey RGB PNG of w x h, its shade from the image number n.
		static byte[] Png(int w, int h, int n)
		{
			var raw = new byte[(w * 3 + 1) * h];
			Array.Fill(raw, (byte)(255 - n * 24 % 256));
			for (int y = 0; y < h; y++)
			{
				raw[y * (w * 3 + 1)] = 0;
			}
			var z = new MemoryStream();
			using (var zs = new ZLibStream(z, CompressionLevel.Optimal))
			{
				zs.Write(raw);
			}
			var ihdr = new byte[13];
			BE(ihdr, 0, (uint)w);
			BE(ihdr, 4, (uint)h);
			ihdr[8] = 8;
			ihdr[9] = 2;
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", ihdr);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			var b = new byte[data.Length + 12];
			BE(b, 0, (uint)data.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, b, 4);
			data.CopyTo(b, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < b.Length - 4; i++)
			{
				crc ^= b[i];
				for (int k = 0; k < 8; k++)
				{
					crc = (crc >> 1) ^ (0xEDB88320 & (0 - (crc & 1)));
				}
			}
			BE(b, b.Length - 4, ~crc);
			s.Write(b);
		}

		static void BE(byte[] b, int at, uint v)
		{
			System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(b.AsSpan(at), v);
		}
	}
}
