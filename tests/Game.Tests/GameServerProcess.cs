using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

// The game's server stand-in (stubs/GameServer) beside a test, on 127.0.0.1 only: HTTP on a free port, and the game's
// http://gamedb.example/ routed to it while the test runs (the http_proxy setting, which the engine's WWW reads per request,
// and WebRequest.DefaultWebProxy, which the WebClient of HSController.CheckForInternetConnection uses). FTP on a free port,
// or on 21 for a photo upload: the game's ftp://upload.example/ needs port 21 and "127.0.0.1 upload.example" in /etc/hosts
// (added if missing: CI runs as root). Dispose stops it and puts the routes back, so later tests are offline again.
public sealed class GameServerProcess : IDisposable {
	const string SecretKey = "YOUR_SECRET_KEY";
	/// <summary>
	/// This client bypasses the proxy, so its own requests go straight to the server while the
	/// game's traffic is routed there; 10 s makes a hung server fail the test.
	/// </summary>
	static readonly HttpClient direct = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(10) };

	readonly Process process;
	readonly Dictionary<string, string> savedEnv = new Dictionary<string, string>();
	readonly IWebProxy savedProxy;

	public string HttpAddress { get; private set; }
	public int FtpPort { get; private set; }
	// Where the FTP part stores the uploaded files.
	public string UploadFolder { get; private set; }

	/// <summary>
	/// With 0 the system picks a free FTP port; 21 is only for the photo upload.
	/// </summary>
	public GameServerProcess(int ftpPort = 0) {
		// A fresh folder per instance keeps one test's uploads out of another's.
		UploadFolder = Path.Combine(Path.GetTempPath(), "game-tests", "uploads-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(UploadFolder);
		if (ftpPort == 21) {
			UploadHostOnThisMachine();
		}
		string dll = Path.Combine(AppContext.BaseDirectory, "GameServer.dll");
		Stopwatch waited = Stopwatch.StartNew();
		while (true) {
			Process p = Start(dll, ftpPort, UploadFolder, out string listening, out string error);
			if (p != null) {
				process = p;
				// The first line is "listening", then http= with the address, then the FTP
				// address; the port after its last ':' is the real one even when 0 was asked.
				string[] parts = listening.Split(' ');
				HttpAddress = parts[1].Substring("http=".Length);
				FtpPort = int.Parse(parts[2].Substring(parts[2].LastIndexOf(':') + 1));
				break;
			}
			// Port 21 is one for the whole machine: another test run may hold it for a moment.
			if (ftpPort == 0 || !error.Contains("cannot listen") || waited.Elapsed > TimeSpan.FromSeconds(60)) {
				throw new InvalidOperationException("the game server did not start: " + error);
			}
			Thread.Sleep(250);
		}
		// Every proxy variable is saved and cleared first, so neither an inherited proxy nor a
		// no_proxy entry can send the game's requests elsewhere.
		foreach (string name in new[] { "http_proxy", "HTTP_PROXY", "all_proxy", "ALL_PROXY", "no_proxy", "NO_PROXY" }) {
			savedEnv[name] = Environment.GetEnvironmentVariable(name);
			Environment.SetEnvironmentVariable(name, null);
		}
		Environment.SetEnvironmentVariable("http_proxy", "http://" + HttpAddress);
		savedProxy = WebRequest.DefaultWebProxy;
		WebRequest.DefaultWebProxy = new WebProxy("http://" + HttpAddress);
	}

	static Process Start(string dll, int ftpPort, string uploads, out string listening, out string error) {
		ProcessStartInfo info = new ProcessStartInfo("dotnet");
		// With port 0 for HTTP, the system picks the port and the server reports it on its first
		// line.
		foreach (string a in new[] { dll, "--http", "127.0.0.1:0", "--ftp", "127.0.0.1:" + ftpPort, "--data", uploads, "--seconds", "600" }) {
			info.ArgumentList.Add(a);
		}
		info.RedirectStandardOutput = true;
		info.RedirectStandardError = true;
		info.UseShellExecute = false;
		Process p = Process.Start(info);
		StringBuilder err = new StringBuilder();
		// Stderr is read asynchronously so a full pipe cannot stall the server while stdout is
		// awaited; the lock covers the handler's other thread.
		p.ErrorDataReceived += (sender, e) => { lock (err) { err.AppendLine(e.Data); } };
		p.BeginErrorReadLine();
		var line = p.StandardOutput.ReadLineAsync();
		// No first line within 30 s counts as a failed start.
		listening = line.Wait(TimeSpan.FromSeconds(30)) ? line.Result : null;
		if (listening != null && listening.StartsWith("listening ")) {
			error = null;
			return p;
		}
		// A failed server is killed so it cannot keep holding a port for the next attempt.
		if (!p.HasExited) {
			p.Kill();
		}
		p.WaitForExit(5000);
		lock (err) { error = (listening ?? "") + err; }
		return null;
	}

	// FtpWebRequest ignores proxies: upload.example has to resolve to this machine.
	static void UploadHostOnThisMachine() {
		const string hosts = "/etc/hosts";
		foreach (string l in File.ReadAllLines(hosts)) {
			string[] f = l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (f.Length >= 2 && f[0] == "127.0.0.1" && Array.IndexOf(f, "upload.example", 1) > 0) {
				return;
			}
		}
		// The entry is never removed, so later runs find it in the check above.
		File.AppendAllText(hosts, "127.0.0.1 upload.example\n");
	}

	// A GET to the server as the game sends it (origin-form), for what another player does.
	public string Get(string pathAndQuery) {
		return direct.GetStringAsync("http://" + HttpAddress + "/" + pathAndQuery).GetAwaiter().GetResult();
	}

	// Another player, on another device, as DBSetPlayerFirstTime registers one.
	public void Register(string device, string player) {
		Get("setplayerfirsttime.php?" + Auth(device, player) + "&gildname=&experience=0&richpoints=1.00&startdatetime=&currentplaytime=0&lastlogin=");
	}

	// macadress, playername and the hash the game sends with them.
	public static string Auth(string device, string player) {
		// The hash is lower-case hex MD5 over device, player and key, joined with no separator and
		// encoded as UTF-8.
		string hash = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(device + player + SecretKey))).ToLowerInvariant();
		return "macadress=" + WebUtility.UrlEncode(device) + "&playername=" + WebUtility.UrlEncode(player) + "&hash=" + hash;
	}

	public void Dispose() {
		// A variable saved as null is removed again, so unset ones end unset.
		foreach (KeyValuePair<string, string> e in savedEnv) {
			Environment.SetEnvironmentVariable(e.Key, e.Value);
		}
		WebRequest.DefaultWebProxy = savedProxy;
		// Kill and WaitForExit may throw InvalidOperationException once the process is gone;
		// cleanup still goes on to the folder.
		try {
			if (!process.HasExited) {
				process.Kill();
			}
			process.WaitForExit(5000);
		} catch (InvalidOperationException) {
		}
		process.Dispose();
		// A failed delete leaves the folder in the temp directory instead of failing the test.
		try { Directory.Delete(UploadFolder, true); } catch (IOException) { }
	}
}
