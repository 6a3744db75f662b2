// Stand-in for Unity's WWW (not the real engine): a real HTTP GET through .NET's HttpClient, routed by the http_proxy/https_proxy/no_proxy variables; text/bytes/error wait for the answer, and so does the frame that resumes a coroutine yielding it (15 s at most).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	/// <summary>
	/// The download starts on a thread-pool task as soon as the object is built, and one HttpClient
	/// is kept per proxy string for all requests. An HTTP status of 400 or more still fills bytes
	/// and text, and error then holds the code and reason phrase.
	/// </summary>
	public class WWW {
		static readonly Dictionary<string, HttpClient> s_Clients = new Dictionary<string, HttpClient>();
		static readonly byte[] s_UrlForbidden = Encoding.ASCII.GetBytes("@&;:<>=?\"'/\\!#%+$,{}|^[]`");

		readonly string m_Url;
		readonly Task<Answer> m_Task;

		class Answer {
			public byte[] bytes = new byte[0];
			public string text = "";
			public string error;
		}

		public WWW(string url) {
			m_Url = url;
			m_Task = Task.Run(() => Fetch(url));
		}

		public string url { get { return m_Url; } }
		public bool isDone { get { return m_Task.IsCompleted; } }
		/// <summary>
		/// This is only ever 0 or 1, unlike Unity, whose progress rises between them as the
		/// download proceeds.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return Result().error; } }
		public string text { get { return Result().text; } }
		public byte[] bytes { get { return Result().bytes; } }

		Answer Result() { return m_Task.GetAwaiter().GetResult(); }

		// Whether the answer came within that many milliseconds of real time (the stand-in's frames wait with it).
		internal bool WaitDone(int milliseconds) {
			try { return m_Task.Wait(milliseconds); } catch (AggregateException) { return true; }
		}

		static async Task<Answer> Fetch(string url) {
			var answer = new Answer();
			try {
				Uri uri = new Uri(url);
				using (HttpResponseMessage response = await ClientFor(uri).GetAsync(uri).ConfigureAwait(false)) {
					answer.bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					Encoding encoding = Encoding.UTF8;
					string charset = response.Content.Headers.ContentType?.CharSet;
					if (!string.IsNullOrEmpty(charset)) {
						try { encoding = Encoding.GetEncoding(charset.Trim('"')); } catch (ArgumentException) { }
					}
					answer.text = encoding.GetString(answer.bytes);
					int code = (int)response.StatusCode;
					if (code >= 400) answer.error = code + " " + response.ReasonPhrase;
				}
			} catch (Exception e) when (e is HttpRequestException || e is UriFormatException || e is TaskCanceledException || e is NotSupportedException || e is InvalidOperationException) {
				answer.error = e.Message;
			}
			return answer;
		}

		static HttpClient ClientFor(Uri uri) {
			string proxy = ProxyFor(uri);
			lock (s_Clients) {
				HttpClient client;
				if (!s_Clients.TryGetValue(proxy ?? "", out client)) {
					var handler = new HttpClientHandler();
					if (proxy == null) {
						handler.UseProxy = false;
					} else {
						handler.UseProxy = true;
						handler.Proxy = new WebProxy(proxy);
					}
					client = new HttpClient(handler);
					s_Clients[proxy ?? ""] = client;
				}
				return client;
			}
		}

		static string ProxyFor(Uri uri) {
			string noProxy = Env("no_proxy");
			if (!string.IsNullOrEmpty(noProxy)) {
				foreach (string part in noProxy.Split(',')) {
					string entry = part.Trim().TrimStart('.');
					if (entry.Length == 0) continue;
					if (entry == "*") return null;
					string host = uri.Host;
					if (string.Equals(host, entry, StringComparison.OrdinalIgnoreCase) || host.EndsWith("." + entry, StringComparison.OrdinalIgnoreCase)) return null;
				}
			}
			string proxy = uri.Scheme == "https" ? Env("https_proxy") : Env("http_proxy");
			if (string.IsNullOrEmpty(proxy)) proxy = Env("all_proxy");
			if (string.IsNullOrEmpty(proxy)) return null;
			if (!proxy.Contains("://")) proxy = "http://" + proxy;
			return proxy;
		}

		static string Env(string name) {
			string value = Environment.GetEnvironmentVariable(name);
			if (string.IsNullOrEmpty(value)) value = Environment.GetEnvironmentVariable(name.ToUpperInvariant());
			return value;
		}

		public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
		public static string EscapeURL(string s, Encoding e) {
			if (s == null) return null;
			if (s == "") return "";
			var sb = new StringBuilder();
			foreach (byte b in e.GetBytes(s)) {
				if (b == 32) sb.Append('+');
				else if (b < 32 || b > 126 || Array.IndexOf(s_UrlForbidden, b) >= 0) sb.Append('%').Append(b.ToString("x2"));
				else sb.Append((char)b);
			}
			return sb.ToString();
		}
	}
}
