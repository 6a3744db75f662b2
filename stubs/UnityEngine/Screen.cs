// Stand-in for Unity's Screen (not the real engine): a fixed 1280 x 800 screen.
namespace UnityEngine {
	public sealed class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}
}
