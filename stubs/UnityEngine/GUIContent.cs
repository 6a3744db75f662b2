// Stand-in for Unity's GUIContent (not the real engine): the text and image a control shows.
namespace UnityEngine {
	public class GUIContent {
		public string text { get; set; } = "";
		public Texture image { get; set; }

		public static readonly GUIContent none = new GUIContent("");

		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
	}
}
