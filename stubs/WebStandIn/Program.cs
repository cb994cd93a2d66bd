// Stand-in web server for the two outside sites the tray tool calls (the translation site
// translate.google.cn and the bookmark site passport/home.cnblogs.com), for this project's tests
// and start script. It is reached as an HTTP proxy (http_proxy=http://127.0.0.1:PORT) and serves
// answers computed from its word list (words.tsv) and data file (bookmarks.tsv).
// This file: argument handling, a small HTTP/1.1 server (absolute-URI request lines, keep-alive,
// Content-Length bodies, UTF-8) and routing on host + path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WebStandIn
{
    sealed class Request
    {
        public string Method, Host, Path, Query = "";
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = Array.Empty<byte>();

        public Dictionary<string, string> QueryArgs => Program.ParseForm(Query);
        public Dictionary<string, string> Cookies
        {
            get
            {
                var d = new Dictionary<string, string>(StringComparer.Ordinal);
                if (Headers.TryGetValue("Cookie", out var h))
                    foreach (var part in h.Split(';'))
                    {
                        int eq = part.IndexOf('=');
                        if (eq <= 0) continue;
                        string name = part.Substring(0, eq).Trim();
                        if (!name.StartsWith("$")) d[name] = part.Substring(eq + 1).Trim().Trim('"');
                    }
                return d;
            }
        }
    }

    sealed class Response
    {
        public int Status = 200;
        public string ContentType = "text/html; charset=utf-8";
        public string Body = "";
        public List<string> SetCookies = new List<string>();
        public static Response NotFound() => new Response { Status = 404, ContentType = "text/plain; charset=utf-8", Body = "Not Found" };
    }

    static class Program
    {
        static Translator translator;
        static BookmarkSite bookmarks;

        static int Main(string[] args)
        {
            int port = 8888;
            string user = "demo_user", password = "YOUR_PASSWORD";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    default: Console.Error.WriteLine("usage: WebStandIn [--port N] [--user NAME] [--password PW]"); return 2;
                }
            }
            string dir = AppContext.BaseDirectory;
            translator = new Translator(Path.Combine(dir, "words.tsv"));
            bookmarks = new BookmarkSite(Path.Combine(dir, "bookmarks.tsv"), user, password);

            var stop = new CancellationTokenSource();
            using var onTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Cancel(); });
            using var onInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Cancel(); });

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            try
            {
                while (!stop.IsCancellationRequested)
                {
                    TcpClient client = listener.AcceptTcpClientAsync(stop.Token).AsTask().GetAwaiter().GetResult();
                    _ = Task.Run(() => ServeConnection(client, stop.Token));
                }
            }
            catch (OperationCanceledException) { }
            listener.Stop();
            Console.WriteLine("stopped");
            return 0;
        }

        static async Task ServeConnection(TcpClient client, CancellationToken stop)
        {
            using (client)
            {
                try
                {
                    client.NoDelay = true;
                    var stream = client.GetStream();
                    var reader = new ByteReader(stream);
                    while (true)
                    {
                        // Idle keep-alive connections are dropped after 5 minutes, well after
                        // Mono's 100 s connection-pool idle time, so the client closes first.
                        using var idle = CancellationTokenSource.CreateLinkedTokenSource(stop);
                        idle.CancelAfter(TimeSpan.FromMinutes(5));
                        string line = await reader.ReadLineAsync(idle.Token);
                        if (line == null) return;
                        if (line.Length == 0) continue;
                        string[] parts = line.Split(' ');
                        // A request line that does not split into exactly three space-separated
                        // parts closes the connection without any reply, whereas a real HTTP
                        // server answers 400 Bad Request.
                        if (parts.Length != 3) return;
                        var req = new Request { Method = parts[0].ToUpperInvariant() };
                        string h;
                        while (!string.IsNullOrEmpty(h = await reader.ReadLineAsync(idle.Token)))
                        {
                            int colon = h.IndexOf(':');
                            // A header sent twice keeps only its last value here, whereas HTTP
                            // treats repeated fields as one comma-separated list.
                            if (colon > 0) req.Headers[h.Substring(0, colon).Trim()] = h.Substring(colon + 1).Trim();
                        }
                        if (h == null) return;
                        bool http10 = parts[2] == "HTTP/1.0";
                        string conn = (req.Headers.GetValueOrDefault("Connection") ?? req.Headers.GetValueOrDefault("Proxy-Connection") ?? "").ToLowerInvariant();
                        bool keepAlive = http10 ? conn.Contains("keep-alive") : !conn.Contains("close");

                        if (req.Headers.TryGetValue("Content-Length", out var cl) && int.TryParse(cl, out int len) && len > 0)
                        {
                            if ((req.Headers.GetValueOrDefault("Expect") ?? "").Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                                await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), idle.Token);
                            req.Body = await reader.ReadExactAsync(len, idle.Token);
                        }

                        Response resp;
                        // A CONNECT request gets 404 and the connection is closed, where a real
                        // HTTP proxy would open a tunnel. A request with Transfer-Encoding (a
                        // chunked body) is also refused with 404, instead of being decoded as
                        // HTTP/1.1 servers must do.
                        if (req.Method == "CONNECT" || req.Headers.ContainsKey("Transfer-Encoding"))
                        {
                            resp = Response.NotFound();
                            keepAlive = false;
                        }
                        else
                        {
                            SplitTarget(parts[1], req);
                            try { resp = Route(req); }
                            catch (Exception ex) { resp = new Response { Status = 500, ContentType = "text/plain; charset=utf-8", Body = ex.Message }; }
                        }
                        Console.WriteLine($"{req.Method} http://{req.Host}{req.Path} -> {resp.Status}");
                        await WriteResponse(stream, resp, keepAlive, req.Method == "HEAD", idle.Token);
                        if (!keepAlive) return;
                    }
                }
                catch (OperationCanceledException) { }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        // Absolute URI (proxy form) or origin form with the Host header.
        static void SplitTarget(string target, Request req)
        {
            string host = req.Headers.GetValueOrDefault("Host") ?? "";
            if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                int slash = target.IndexOf('/', 7);
                host = slash < 0 ? target.Substring(7) : target.Substring(7, slash - 7);
                target = slash < 0 ? "/" : target.Substring(slash);
            }
            int colon = host.LastIndexOf(':');
            req.Host = (colon > 0 ? host.Substring(0, colon) : host).ToLowerInvariant();
            int q = target.IndexOf('?');
            req.Path = q < 0 ? target : target.Substring(0, q);
            req.Query = q < 0 ? "" : target.Substring(q + 1);
        }

        static Response Route(Request req)
        {
            if (req.Method != "GET" && req.Method != "POST" && req.Method != "HEAD") return Response.NotFound();
            switch (req.Host)
            {
                case "translate.google.cn":
                    if (req.Path == "/translate_a/nc")
                    {
                        string cb = req.QueryArgs.GetValueOrDefault("cb");
                        return new Response { ContentType = "text/javascript; charset=utf-8", Body = string.IsNullOrEmpty(cb) ? "{}" : cb + "({})" };
                    }
                    if (req.Path == "/translate_a/t")
                    {
                        var q = req.QueryArgs;
                        if (req.Method == "POST") foreach (var kv in ParseForm(Encoding.UTF8.GetString(req.Body))) q[kv.Key] = kv.Value;
                        return new Response
                        {
                            ContentType = "text/javascript; charset=utf-8",
                            Body = translator.Answer(q.GetValueOrDefault("text") ?? q.GetValueOrDefault("q") ?? "", q.GetValueOrDefault("sl") ?? "auto", q.GetValueOrDefault("tl") ?? "en")
                        };
                    }
                    break;
                case "passport.cnblogs.com":
                    if (req.Path.Equals("/login.aspx", StringComparison.OrdinalIgnoreCase)) return bookmarks.Login(req);
                    break;
                case "home.cnblogs.com":
                    if (req.Path.StartsWith("/wz/my/", StringComparison.Ordinal) && req.Path.EndsWith(".html", StringComparison.Ordinal)
                        && int.TryParse(req.Path.Substring(7, req.Path.Length - 12), out int page) && page >= 1)
                        return bookmarks.Page(req, page);
                    break;
            }
            return Response.NotFound();
        }

        static async Task WriteResponse(Stream stream, Response resp, bool keepAlive, bool head, CancellationToken ct)
        {
            byte[] body = Encoding.UTF8.GetBytes(resp.Body);
            var sb = new StringBuilder();
            sb.Append("HTTP/1.1 ").Append(resp.Status).Append(resp.Status switch { 200 => " OK", 404 => " Not Found", _ => " Error" }).Append("\r\n");
            sb.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            sb.Append("Server: WebStandIn\r\n");
            sb.Append("Content-Type: ").Append(resp.ContentType).Append("\r\n");
            sb.Append("Content-Length: ").Append(body.Length).Append("\r\n");
            sb.Append("Cache-Control: no-cache\r\n");
            foreach (var c in resp.SetCookies) sb.Append("Set-Cookie: ").Append(c).Append("\r\n");
            sb.Append("Connection: ").Append(keepAlive ? "keep-alive" : "close").Append("\r\n\r\n");
            await stream.WriteAsync(Encoding.UTF8.GetBytes(sb.ToString()), ct);
            if (!head) await stream.WriteAsync(body, ct);
            await stream.FlushAsync(ct);
        }

        // application/x-www-form-urlencoded (also query strings), UTF-8, '+' as space.
        public static Dictionary<string, string> ParseForm(string s)
        {
            var d = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (var pair in s.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string k = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                d[k] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return d;
        }
    }

    // Buffered reader for CRLF header lines and fixed-length bodies.
    sealed class ByteReader
    {
        readonly Stream stream;
        readonly byte[] buf = new byte[8192];
        int pos, len;
        public ByteReader(Stream s) { stream = s; }

        async Task<bool> Fill(CancellationToken ct)
        {
            pos = 0;
            len = await stream.ReadAsync(buf.AsMemory(0, buf.Length), ct);
            return len > 0;
        }

        // Returns null at end of stream; lines longer than 64 KB end the connection.
        public async Task<string> ReadLineAsync(CancellationToken ct)
        {
            var line = new MemoryStream();
            while (true)
            {
                if (pos >= len && !await Fill(ct)) return null;
                byte b = buf[pos++];
                if (b == '\n') break;
                if (b != '\r') line.WriteByte(b);
                if (line.Length > 65536) throw new IOException("line too long");
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }

        public async Task<byte[]> ReadExactAsync(int n, CancellationToken ct)
        {
            // A body over 1 MB ends the connection with no status line, where a real server
            // answers with an error status such as 413. Header lines over 64 KB are handled the
            // same way.
            if (n > 1 << 20) throw new IOException("body too large");
            var result = new byte[n];
            int got = 0;
            while (got < n)
            {
                if (pos >= len && !await Fill(ct)) throw new IOException("unexpected end of body");
                int take = Math.Min(n - got, len - pos);
                Buffer.BlockCopy(buf, pos, result, got, take);
                pos += take; got += take;
            }
            return result;
        }
    }
}
