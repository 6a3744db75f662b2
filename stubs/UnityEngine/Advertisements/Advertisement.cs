// Stand-in for Unity Ads (not the real service): initialised on request, then always ready; Show answers Finished at once, as if the player watched the video.
using System;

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

		public static bool IsReady(string placementId) { return isInitialized; }

		public static void Show(string placementId, ShowOptions showOptions) {
			ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(result);
		}
	}
}
