// Stand-in for Unity Ads (not the real service): initialised on request, then ready while the device is online; Show answers Finished at once, as if the player watched the video.
// Online: this machine's only way out is the HTTP proxy that the standard http_proxy setting names (the route of the game's own reach test), while it takes a connection.
using System;
using System.Net.Sockets;

namespace UnityEngine.Advertisements {
	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {
		public static bool debugMode { get; set; }
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId, bool testMode) { isInitialized = true; }

		public static bool IsReady(string placementId) { return isInitialized && Online(); }

		static bool Online() {
			Uri proxy;
			string setting = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
			if (!Uri.TryCreate(setting, UriKind.Absolute, out proxy)) return false;
			try {
				using (TcpClient c = new TcpClient()) return c.ConnectAsync(proxy.Host, proxy.Port).Wait(1000) && c.Connected;
			} catch (Exception) {
				return false;
			}
		}

		public static void Show(string placementId, ShowOptions showOptions) {
			ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(result);
		}
	}
}
