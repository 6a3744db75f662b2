// Stand-in for the game's server (not rebuilt): the PHP endpoints that src/HS_Controller.cs calls on
// http://gamedb.example/ (players, scores, rankings, guilds, messages, money sent between players) and
// the FTP server ftp://upload.example/ that takes the uploaded photos. It listens on 127.0.0.1 only.
// HTTP arrives through the standard http_proxy setting (absolute-form targets) or directly (origin-form);
// FTP arrives on the port given (the game's URL needs 21, and a hosts entry for upload.example):
// USER/PASS (the game's only), OPTS, PWD, TYPE, PASV/EPSV, MDTM (550 or 213), STOR (250), QUIT.
// Everything answered comes from what it holds.
//
//   GameServer [--http 127.0.0.1:8765] [--ftp 127.0.0.1:21] [--data DIR] [--db FILE] [--seconds N] [--verbose]
//
// --data: folder for uploaded files (default $TMPDIR/gameserver-uploads); --db: file the state is loaded from and saved to (else memory only).
// Port 0 picks a free port. Prints "listening http=HOST:PORT ftp=HOST:PORT" when ready; stops on
// SIGTERM / Ctrl-C or after --seconds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
	public class PlayerRec
	{
		public string Mac = "", Name = "", StartDate = "", LastLogin = "", Guild = "";
		public long Experience;
		public double RichPoints, PlayTime;
	}

	public class GuildRec
	{
		public string Name = "", Master = "", StartDate = "";
	}

	public class MessageRec
	{
		public string To = "", From = "", Subject = "", Text = "";
	}

	public class ObjectRec
	{
		public string To = "", From = "", Name = "", Mp = "0", Wp = "0";
	}

	public class State
	{
		public List<PlayerRec> Players = new List<PlayerRec>();
		public List<GuildRec> Guilds = new List<GuildRec>();
		public List<MessageRec> Messages = new List<MessageRec>();
		public List<ObjectRec> Objects = new List<ObjectRec>();
	}

	public static class Program
	{
		const string SecretKey = "YOUR_SECRET_KEY";
		const string FtpUser = "FTP_USER_PLACEHOLDER";
		const string FtpPassword = "FTP_PASSWORD_PLACEHOLDER";
		const string HttpHost = "gamedb.example";
		const int MaxGuildMembers = 100;

		static readonly object gate = new object();
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
		static State state = new State();
		static string dbFile;
		static string dataDir;
		static bool verbose;

		public static int Main(string[] args)
		{
			IPEndPoint httpEp = new IPEndPoint(IPAddress.Loopback, 8765);
			IPEndPoint ftpEp = new IPEndPoint(IPAddress.Loopback, 21);
			dataDir = Path.Combine(Path.GetTempPath(), "gameserver-uploads");
			double seconds = 0;
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
						case "--http": httpEp = ParseEndPoint(args[++i]); break;
						case "--ftp": ftpEp = ParseEndPoint(args[++i]); break;
						case "--data": dataDir = args[++i]; break;
						case "--db": dbFile = args[++i]; break;
						case "--seconds": seconds = double.Parse(args[++i], CultureInfo.InvariantCulture); break;
						case "--verbose": verbose = true; break;
						default: throw new ArgumentException("unknown argument " + args[i]);
					}
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("GameServer: " + e.Message);
				Console.Error.WriteLine("usage: GameServer [--http 127.0.0.1:PORT] [--ftp 127.0.0.1:PORT] [--data DIR] [--db FILE] [--seconds N] [--verbose]");
				return 2;
			}
			Directory.CreateDirectory(dataDir);
			if (dbFile != null && File.Exists(dbFile))
				state = JsonSerializer.Deserialize<State>(File.ReadAllText(dbFile), json) ?? new State();

			CancellationTokenSource stop = new CancellationTokenSource();
			if (seconds > 0)
				stop.CancelAfter(TimeSpan.FromSeconds(seconds));
			using PosixSignalRegistration onTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Cancel(); });
			using PosixSignalRegistration onInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Cancel(); });

			TcpListener http = new TcpListener(httpEp);
			TcpListener ftp = new TcpListener(ftpEp);
			try
			{
				http.Start();
				ftp.Start();
			}
			catch (SocketException e)
			{
				Console.Error.WriteLine("GameServer: cannot listen: " + e.Message);
				return 1;
			}
			Task httpLoop = AcceptLoop(http, HandleHttp, stop.Token);
			Task ftpLoop = AcceptLoop(ftp, HandleFtp, stop.Token);
			Console.WriteLine("listening http=" + http.LocalEndpoint + " ftp=" + ftp.LocalEndpoint);
			Console.Out.Flush();

			try { Task.Delay(Timeout.Infinite, stop.Token).Wait(); } catch (AggregateException) { }
			http.Stop();
			ftp.Stop();
			lock (gate) Save();
			return 0;
		}

		static IPEndPoint ParseEndPoint(string s)
		{
			string host = "127.0.0.1", port = s;
			int colon = s.LastIndexOf(':');
			if (colon >= 0)
			{
				host = s.Substring(0, colon);
				port = s.Substring(colon + 1);
			}
			if (host != "127.0.0.1")
				throw new ArgumentException("listens on 127.0.0.1 only, not " + host);
			return new IPEndPoint(IPAddress.Loopback, int.Parse(port, CultureInfo.InvariantCulture));
		}

		static async Task AcceptLoop(TcpListener listener, Func<TcpClient, Task> handle, CancellationToken token)
		{
			while (!token.IsCancellationRequested)
			{
				TcpClient client;
				try { client = await listener.AcceptTcpClientAsync(token); }
				catch (OperationCanceledException) { return; }
				catch (ObjectDisposedException) { return; }
				catch (SocketException) { continue; }
				_ = Task.Run(async () =>
				{
					try { await handle(client); }
					catch (Exception e) { if (verbose) Console.Error.WriteLine("connection: " + e.Message); }
					finally { client.Dispose(); }
				});
			}
		}

		static void Save()
		{
			if (dbFile == null)
				return;
			string tmp = dbFile + ".tmp";
			File.WriteAllText(tmp, JsonSerializer.Serialize(state, json));
			File.Move(tmp, dbFile, true);
		}

		// ------------------------------------------------------------------ HTTP

		static async Task HandleHttp(TcpClient client)
		{
			NetworkStream stream = client.GetStream();
			using CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
			MemoryStream head = new MemoryStream();
			byte[] one = new byte[1];
			while (true)
			{
				int n = await stream.ReadAsync(one, 0, 1, timeout.Token);
				if (n == 0)
					return;
				head.WriteByte(one[0]);
				long len = head.Length;
				byte[] b = head.GetBuffer();
				if (len >= 4 && b[len - 4] == '\r' && b[len - 3] == '\n' && b[len - 2] == '\r' && b[len - 1] == '\n')
					break;
				if (len > 65536)
					return;
			}
			string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
			string[] requestLine = lines[0].Split(' ');
			int status;
			string body;
			string method = requestLine.Length == 3 ? requestLine[0] : "";
			if (method != "GET" && method != "HEAD")
			{
				status = requestLine.Length == 3 ? 405 : 400;
				body = "only GET";
			}
			else
			{
				(status, body) = Route(requestLine[1]);
			}
			if (verbose)
				Console.Error.WriteLine("http " + lines[0] + " -> " + status);
			byte[] content = Encoding.UTF8.GetBytes(body);
			string reply = "HTTP/1.1 " + status + " " + Reason(status) + "\r\n"
				+ "Content-Type: text/plain; charset=utf-8\r\n"
				+ "Content-Length: " + content.Length + "\r\n"
				+ "Connection: close\r\n\r\n";
			byte[] replyHead = Encoding.ASCII.GetBytes(reply);
			await stream.WriteAsync(replyHead, 0, replyHead.Length);
			if (method != "HEAD")
				await stream.WriteAsync(content, 0, content.Length);
			await stream.FlushAsync();
			client.Client.Shutdown(SocketShutdown.Send);
		}

		static string Reason(int status)
		{
			switch (status)
			{
				case 200: return "OK";
				case 400: return "Bad Request";
				case 403: return "Forbidden";
				case 404: return "Not Found";
				case 405: return "Method Not Allowed";
				case 409: return "Conflict";
				case 502: return "Bad Gateway";
				default: return "Error";
			}
		}

		// target: "http://gamedb.example/x.php?a=b" (through the proxy setting) or "/x.php?a=b"
		static (int, string) Route(string target)
		{
			if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
			{
				int slash = target.IndexOf('/', 7);
				string authority = slash < 0 ? target.Substring(7) : target.Substring(7, slash - 7);
				string host = authority.Split(':')[0];
				if (!host.Equals(HttpHost, StringComparison.OrdinalIgnoreCase))
					return (502, "this stand-in serves " + HttpHost + " only");
				target = slash < 0 ? "/" : target.Substring(slash);
			}
			if (!target.StartsWith("/"))
				return (400, "bad target");
			int q = target.IndexOf('?');
			string path = (q < 0 ? target : target.Substring(0, q)).TrimStart('/');
			Dictionary<string, string> query = new Dictionary<string, string>();
			if (q >= 0)
			{
				foreach (string pair in target.Substring(q + 1).Split('&'))
				{
					if (pair.Length == 0)
						continue;
					int eq = pair.IndexOf('=');
					string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
					string value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
					query.TryAdd(key, value);
				}
			}
			lock (gate)
			{
				try
				{
					(int status, string body, bool changed) = Answer(path.ToLowerInvariant(), new Req(query));
					if (changed)
						Save();
					return (status, body);
				}
				catch (Fail f)
				{
					return (f.Status, f.Message);
				}
			}
		}

		class Fail : Exception
		{
			public readonly int Status;
			public Fail(int status, string message) : base(message) { Status = status; }
		}

		class Req
		{
			readonly Dictionary<string, string> q;
			public Req(Dictionary<string, string> query) { q = query; }
			public string Opt(string key) { return q.TryGetValue(key, out string v) ? v : null; }
			public string Need(string key)
			{
				string v = Opt(key);
				if (v == null)
					throw new Fail(400, "missing " + key);
				return v;
			}
			public int Int(string key)
			{
				if (!int.TryParse(Need(key).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v))
					throw new Fail(400, "not an integer: " + key);
				return v;
			}
			public double Number(string key)
			{
				// the client formats with its own culture: "1,23" as well as "1.23"
				string s = Need(key).Trim().Replace(',', '.');
				if (s.Length == 0)
					return 0;
				if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
					throw new Fail(400, "not a number: " + key);
				return v;
			}
		}

		static string Md5Hex(string s)
		{
			return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();
		}

		// md5(macadress + playername + secret), as HSController.Md5Sum sends it
		static void CheckHash(Req r)
		{
			string expected = Md5Hex(r.Need("macadress") + r.Need("playername") + SecretKey);
			if (r.Opt("hash") != expected)
				throw new Fail(403, "bad hash");
		}

		static PlayerRec FindPlayer(string name)
		{
			return state.Players.FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		static GuildRec FindGuild(string name)
		{
			return state.Guilds.FirstOrDefault(g => g.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		// hash right, and the player is held and belongs to this device
		static PlayerRec Auth(Req r)
		{
			CheckHash(r);
			PlayerRec p = FindPlayer(r.Need("playername"));
			if (p == null)
				throw new Fail(404, "unknown player");
			if (p.Mac != r.Need("macadress"))
				throw new Fail(403, "player belongs to another device");
			return p;
		}

		// hash right; the player may be unknown, but if held must belong to this device
		static PlayerRec AuthOrNull(Req r)
		{
			CheckHash(r);
			PlayerRec p = FindPlayer(r.Need("playername"));
			if (p != null && p.Mac != r.Need("macadress"))
				throw new Fail(403, "player belongs to another device");
			return p;
		}

		static IEnumerable<PlayerRec> Members(GuildRec g)
		{
			return state.Players.Where(p => p.Guild.Equals(g.Name, StringComparison.OrdinalIgnoreCase))
				.OrderBy(p => p.Name.Equals(g.Master, StringComparison.OrdinalIgnoreCase) ? 0 : 1);
		}

		// the player leaves his guild; a master hands it to the longest member, the last one closes it
		static void LeaveGuild(PlayerRec p)
		{
			GuildRec g = FindGuild(p.Guild);
			p.Guild = "";
			if (g == null)
				return;
			PlayerRec next = Members(g).FirstOrDefault();
			if (next == null)
				state.Guilds.Remove(g);
			else if (g.Master.Equals(p.Name, StringComparison.OrdinalIgnoreCase))
				g.Master = next.Name;
		}

		// a field of a "FROM\tSUBJECT\tTEXT" line: no tabs or line breaks inside
		static string Field(string s)
		{
			return (s ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
		}

		static string Ranking(Req r, Func<IEnumerable<PlayerRec>, IEnumerable<PlayerRec>> order, Func<PlayerRec, string> value)
		{
			int from = Math.Max(0, r.Int("from"));
			int number = Math.Clamp(r.Int("number"), 0, 1000);
			IEnumerable<string> lines = order(state.Players).Skip(from).Take(number)
				.Select((p, i) => (from + i + 1) + ". " + p.Name + ": " + value(p));
			return string.Join("\n", lines);
		}

		static string Now()
		{
			return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		static string Num(double d)
		{
			return d.ToString("0.##", CultureInfo.InvariantCulture);
		}

		// (status, body, state changed)
		static (int, string, bool) Answer(string path, Req r)
		{
			switch (path)
			{
				case "isindb.php":
				{
					// also the connectivity check (no query at all)
					string name = r.Opt("playername");
					PlayerRec p = name == null ? null : FindPlayer(name);
					if (p == null)
						return (200, "false", false);
					return (200, p.Mac == r.Opt("macadress") ? "true" : "taken", false);
				}
				case "isinguild.php":
				{
					PlayerRec p = FindPlayer(r.Need("playername"));
					return (200, p != null && p.Mac == r.Need("macadress") ? p.Guild : "", false);
				}
				case "playerrank.php":
				{
					PlayerRec p = FindPlayer(r.Need("playername"));
					if (p == null || p.Mac != r.Need("macadress"))
						return (200, "false", false);
					return (200, state.Players.Count(o => o.Experience > p.Experience).ToString(CultureInfo.InvariantCulture), false);
				}
				case "numberofplayers.php":
					return (200, state.Players.Count.ToString(CultureInfo.InvariantCulture), false);
				case "setplayerfirsttime.php":
				{
					PlayerRec p = AuthOrNull(r);
					if (p != null)
						return (200, "true", false);
					string name = r.Need("playername");
					if (name.Trim().Length == 0 || name.IndexOfAny(new[] { '\t', '\n', '\r' }) >= 0)
						throw new Fail(400, "bad playername");
					p = new PlayerRec
					{
						Mac = r.Need("macadress"),
						Name = name,
						Experience = (long)r.Number("experience"),
						RichPoints = r.Number("richpoints"),
						StartDate = string.IsNullOrEmpty(r.Opt("startdatetime")) ? Now() : r.Opt("startdatetime"),
						PlayTime = r.Number("currentplaytime"),
						LastLogin = string.IsNullOrEmpty(r.Opt("lastlogin")) ? Now() : r.Opt("lastlogin"),
						Guild = "",
					};
					state.Players.Add(p);
					return (200, "true", true);
				}
				case "updatescore.php":
				{
					PlayerRec p = Auth(r);
					// startdatetime is sent as "now" on every update: the start date stays the one held
					p.Experience = (long)r.Number("experience");
					p.RichPoints = r.Number("richpoints");
					p.PlayTime = r.Number("currentplaytime");
					p.LastLogin = string.IsNullOrEmpty(r.Opt("lastlogin")) ? Now() : r.Opt("lastlogin");
					return (200, "true", true);
				}
				case "deletescore.php":
				{
					PlayerRec p = Auth(r);
					LeaveGuild(p);
					state.Players.Remove(p);
					state.Messages.RemoveAll(m => m.To.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
					state.Objects.RemoveAll(o => o.To.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
					return (200, "true", true);
				}
				case "gethighscore.php":
					return (200, Ranking(r, ps => ps.OrderByDescending(p => p.Experience), p => p.Experience.ToString(CultureInfo.InvariantCulture) + " EXP"), false);
				case "getlatestgamers.php":
					return (200, Ranking(r, ps => ps.Reverse().OrderByDescending(p => p.StartDate, StringComparer.Ordinal), p => p.StartDate), false);
				case "getplaytimegamers.php":
					return (200, Ranking(r, ps => ps.OrderByDescending(p => p.PlayTime), p => Num(p.PlayTime) + " h"), false);
				case "getrichestgamers.php":
					return (200, Ranking(r, ps => ps.OrderByDescending(p => p.RichPoints), p => p.RichPoints.ToString("0.00", CultureInfo.InvariantCulture)), false);
				case "guildexist.php":
					return (200, FindGuild(r.Need("guildname")) != null ? "true" : "false", false);
				case "makenewguild.php":
				{
					PlayerRec p = Auth(r);
					string name = r.Need("guildname");
					if (name.Trim().Length == 0 || name.IndexOfAny(new[] { '\t', '\n', '\r' }) >= 0)
						throw new Fail(400, "bad guildname");
					if (FindGuild(name) != null)
						throw new Fail(409, "guild exists");
					LeaveGuild(p);
					state.Guilds.Add(new GuildRec { Name = name, Master = p.Name, StartDate = string.IsNullOrEmpty(r.Opt("startdatetime")) ? Now() : r.Opt("startdatetime") });
					p.Guild = name;
					return (200, "true", true);
				}
				case "joinguild.php":
				{
					PlayerRec p = Auth(r);
					GuildRec g = FindGuild(r.Need("guildname"));
					if (g == null)
						throw new Fail(404, "unknown guild");
					if (p.Guild.Equals(g.Name, StringComparison.OrdinalIgnoreCase))
						return (200, "true", false);
					if (Members(g).Count() >= MaxGuildMembers)
						throw new Fail(409, "guild full");
					LeaveGuild(p);
					p.Guild = g.Name;
					return (200, "true", true);
				}
				case "leaveguild.php":
				{
					PlayerRec p = Auth(r);
					LeaveGuild(p);
					return (200, "true", true);
				}
				case "deleteguild.php":
				{
					PlayerRec p = Auth(r);
					string name = r.Opt("guildname");
					GuildRec g = FindGuild(string.IsNullOrEmpty(name) ? p.Guild : name);
					if (g == null)
						throw new Fail(404, "unknown guild");
					if (!g.Master.Equals(p.Name, StringComparison.OrdinalIgnoreCase))
						throw new Fail(403, "not the guild master");
					foreach (PlayerRec m in Members(g).ToList())
						m.Guild = "";
					state.Guilds.Remove(g);
					return (200, "true", true);
				}
				case "deleteguildmemeber.php":
				{
					// macadress is the master's device, playername and hash are the member's
					CheckHash(r);
					PlayerRec member = FindPlayer(r.Need("playername"));
					GuildRec g = FindGuild(r.Need("guildname"));
					if (member == null || g == null || !member.Guild.Equals(g.Name, StringComparison.OrdinalIgnoreCase))
						throw new Fail(404, "no such member");
					PlayerRec master = FindPlayer(g.Master);
					if (master == null || master.Mac != r.Need("macadress"))
						throw new Fail(403, "not the guild master");
					if (member == master)
						throw new Fail(409, "the master cannot remove himself");
					member.Guild = "";
					return (200, "true", true);
				}
				case "getguildmembers.php":
				{
					PlayerRec p = AuthOrNull(r);
					string name = r.Opt("guildname");
					GuildRec g = FindGuild(string.IsNullOrEmpty(name) && p != null ? p.Guild : name ?? "");
					return (200, g == null ? "" : string.Join("\n", Members(g).Select(m => m.Name)), false);
				}
				case "getnumberofguildmembers.php":
				{
					AuthOrNull(r);
					GuildRec g = FindGuild(r.Need("guildname"));
					return (200, (g == null ? 0 : Members(g).Count()).ToString(CultureInfo.InvariantCulture), false);
				}
				case "getguildnames.php":
				{
					AuthOrNull(r);
					int from = Math.Max(0, r.Int("from"));
					int number = Math.Clamp(r.Int("number"), 0, 1000);
					return (200, string.Join("\n", state.Guilds.Skip(from).Take(number).Select(g => g.Name)), false);
				}
				case "readmessages.php":
				{
					PlayerRec p = AuthOrNull(r);
					if (p == null)
						return (200, "", false);
					List<MessageRec> mine = state.Messages.Where(m => m.To.Equals(p.Name, StringComparison.OrdinalIgnoreCase)).ToList();
					state.Messages.RemoveAll(mine.Contains);
					return (200, string.Concat(mine.Select(m => m.From + "\t" + m.Subject + "\t" + m.Text + "\n")), mine.Count > 0);
				}
				case "sendmessage.php":
				{
					PlayerRec p = Auth(r);
					// "sender" carries the recipient
					PlayerRec to = FindPlayer(r.Need("sender"));
					if (to == null)
						throw new Fail(404, "unknown recipient");
					state.Messages.Add(new MessageRec { To = to.Name, From = Field(p.Name), Subject = Field(r.Opt("subject")), Text = Field(r.Opt("messagetext")) });
					return (200, "true", true);
				}
				case "sendmessageall.php":
				{
					PlayerRec p = Auth(r);
					string name = r.Opt("guild");
					GuildRec g = FindGuild(string.IsNullOrEmpty(name) ? p.Guild : name);
					if (g == null)
						throw new Fail(404, "unknown guild");
					if (!p.Guild.Equals(g.Name, StringComparison.OrdinalIgnoreCase))
						throw new Fail(403, "not a member of " + g.Name);
					foreach (PlayerRec m in Members(g).Where(m => m != p))
						state.Messages.Add(new MessageRec { To = m.Name, From = Field(p.Name), Subject = Field(r.Opt("subject")), Text = Field(r.Opt("messagetext")) });
					return (200, "true", true);
				}
				case "readobjects.php":
				{
					PlayerRec p = AuthOrNull(r);
					if (p == null)
						return (200, "", false);
					List<ObjectRec> mine = state.Objects.Where(o => o.To.Equals(p.Name, StringComparison.OrdinalIgnoreCase)).ToList();
					state.Objects.RemoveAll(mine.Contains);
					return (200, string.Concat(mine.Select(o => o.From + "\t" + o.Name + "\t" + o.Mp + "\t" + o.Wp + "\n")), mine.Count > 0);
				}
				case "sendobject.php":
				{
					PlayerRec p = Auth(r);
					PlayerRec to = FindPlayer(r.Need("sender"));
					if (to == null)
						throw new Fail(404, "unknown recipient");
					string objectName = Field(r.Need("objectname"));
					// the client reads the values with Convert.ToInt16
					if (!short.TryParse(r.Need("objectvaluemp").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out short mp)
						|| !short.TryParse(r.Need("objectvaluewp").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out short wp)
						|| mp < 0 || wp < 0 || objectName.Length == 0)
						throw new Fail(400, "bad object");
					state.Objects.Add(new ObjectRec { To = to.Name, From = Field(p.Name), Name = objectName, Mp = mp.ToString(CultureInfo.InvariantCulture), Wp = wp.ToString(CultureInfo.InvariantCulture) });
					return (200, "true", true);
				}
				default:
					return (404, "no such page", false);
			}
		}

		// ------------------------------------------------------------------ FTP

		static async Task HandleFtp(TcpClient client)
		{
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
			StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
			TcpListener passive = null;
			string user = null;
			bool loggedIn = false;
			async Task Reply(string line)
			{
				if (verbose)
					Console.Error.WriteLine("ftp < " + line);
				await writer.WriteLineAsync(line);
			}
			try
			{
				await Reply("220 upload.example stand-in ready");
				while (true)
				{
					string line = await reader.ReadLineAsync();
					if (line == null)
						return;
					if (verbose)
						Console.Error.WriteLine("ftp > " + (line.StartsWith("PASS ", StringComparison.OrdinalIgnoreCase) ? "PASS ***" : line));
					int sp = line.IndexOf(' ');
					string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToUpperInvariant();
					string arg = sp < 0 ? "" : line.Substring(sp + 1);
					if (!loggedIn && cmd != "USER" && cmd != "PASS" && cmd != "QUIT" && cmd != "FEAT" && cmd != "SYST" && cmd != "OPTS" && cmd != "NOOP")
					{
						await Reply("530 Please log in with USER and PASS");
						continue;
					}
					switch (cmd)
					{
						case "USER":
							user = arg;
							loggedIn = false;
							await Reply("331 Password required");
							break;
						case "PASS":
							loggedIn = user == FtpUser && arg == FtpPassword;
							await Reply(loggedIn ? "230 Logged in" : "530 Login incorrect");
							break;
						case "SYST":
							await Reply("215 UNIX Type: L8");
							break;
						case "FEAT":
							await Reply("211-Features:");
							await writer.WriteLineAsync(" MDTM");
							await writer.WriteLineAsync(" SIZE");
							await writer.WriteLineAsync(" EPSV");
							await writer.WriteLineAsync(" UTF8");
							await Reply("211 End");
							break;
						case "OPTS":
							await Reply(arg.Trim().Equals("UTF8 ON", StringComparison.OrdinalIgnoreCase) ? "200 UTF8 on" : "501 Option not understood");
							break;
						case "NOOP":
							await Reply("200 OK");
							break;
						case "PWD":
							await Reply("257 \"/\" is the current directory");
							break;
						case "CWD":
							await Reply(arg == "/" || arg == "" || arg == "." ? "250 Directory is /" : "550 No such directory");
							break;
						case "TYPE":
							await Reply("200 Type set to " + arg);
							break;
						case "PASV":
						case "EPSV":
						{
							passive?.Stop();
							passive = new TcpListener(IPAddress.Loopback, 0);
							passive.Start();
							int port = ((IPEndPoint)passive.LocalEndpoint).Port;
							if (cmd == "PASV")
								await Reply("227 Entering Passive Mode (127,0,0,1," + (port >> 8) + "," + (port & 255) + ")");
							else
								await Reply("229 Entering Extended Passive Mode (|||" + port + "|)");
							break;
						}
						case "MDTM":
						case "SIZE":
						{
							string file = LocalFile(arg);
							if (file == null || !File.Exists(file))
								await Reply("550 File not found");
							else if (cmd == "MDTM")
								await Reply("213 " + File.GetLastWriteTimeUtc(file).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
							else
								await Reply("213 " + new FileInfo(file).Length);
							break;
						}
						case "STOR":
						{
							string file = LocalFile(arg);
							if (file == null)
							{
								await Reply("553 File name not allowed");
								break;
							}
							if (passive == null)
							{
								await Reply("425 Use PASV or EPSV first");
								break;
							}
							await Reply("150 Ok to send data");
							using (CancellationTokenSource wait = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
							using (TcpClient data = await passive.AcceptTcpClientAsync(wait.Token))
							{
								string part = file + ".part";
								using (FileStream fs = File.Create(part))
									await data.GetStream().CopyToAsync(fs, wait.Token);
								File.Move(part, file, true);
							}
							passive.Stop();
							passive = null;
							// 250, which RFC 959 allows for STOR and .NET's FtpWebResponse reports as FileActionOK
							await Reply("250 Transfer complete");
							break;
						}
						case "QUIT":
							await Reply("221 Bye");
							return;
						default:
							await Reply("502 Command not implemented");
							break;
					}
				}
			}
			finally
			{
				passive?.Stop();
			}
		}

		// "/name.jpg" or "name.jpg" in the upload folder; no folders
		static string LocalFile(string arg)
		{
			string name = arg.Trim().TrimStart('/');
			if (name.Length == 0 || name == "." || name == ".." || name.IndexOfAny(new[] { '/', '\\', '\0' }) >= 0 || name.EndsWith(".part"))
				return null;
			return Path.Combine(dataDir, name);
		}
	}
}
