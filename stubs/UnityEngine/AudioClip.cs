// Stand-in for Unity's AudioClip (not the real engine): a named clip without samples; StandIn.World.NewAudioClip makes the blank ones a scene holds.
namespace UnityEngine {
	public sealed class AudioClip : Object {
		internal AudioClip() {
		}
	}
}

namespace UnityEngine.StandIn {
	public static partial class World {
		public static AudioClip NewAudioClip(string name) {
			AudioClip clip = new AudioClip();
			clip.name = name;
			return clip;
		}
	}
}
