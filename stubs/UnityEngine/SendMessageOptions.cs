// Stand-in for Unity's SendMessageOptions (not the real engine): whether a message without receiver is an error.
namespace UnityEngine {
	public enum SendMessageOptions {
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}
}
