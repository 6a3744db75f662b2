// Stand-in for Unity's Font (not the real engine): a named font asset; nothing is rendered with it.
namespace UnityEngine {
	public sealed class Font : Object {
		public Font() { }
		public Font(string name) { this.name = name; }
	}
}
