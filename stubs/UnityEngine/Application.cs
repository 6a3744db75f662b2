// Stand-in for Unity's Application (not the real engine): the data folder, a settable version and the identifier; OpenURL and Quit are recorded in StandIn.Runtime for the host.
using UnityEngine.StandIn;

namespace UnityEngine {
	public static class Application {
		public static string persistentDataPath { get { return Runtime.DataFolder; } }
		// A setting of the host (Unity reads it from the build); "1.0" unless set.
		public static string version { get; set; } = "1.0";
		public static string identifier { get { return "com.example.weedandcrime"; } }

		public static void OpenURL(string url) { Runtime.OpenedUrls.Add(url); }
		public static void Quit() { Runtime.QuitRequested = true; }
	}
}
