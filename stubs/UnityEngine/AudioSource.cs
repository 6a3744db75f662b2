// Stand-in for Unity's AudioSource (not the real engine): keeps volume and whether it plays; no sound is made.
namespace UnityEngine {
	public class AudioSource : Behaviour {
		float m_Volume = 1f;
		bool m_Playing;

		public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
		// Playing from Play() until Stop(); a disabled source or inactive object plays nothing.
		public bool isPlaying { get { return m_Playing && isActiveAndEnabled; } }

		public void Play() {
			if (!isActiveAndEnabled) {
				Debug.LogWarning("Can not play a disabled audio source");
				return;
			}
			m_Playing = true;
		}
		public void Stop() {
			m_Playing = false;
		}
		// A one-shot plays beside the source's own sound; with nothing to hear it leaves no state.
		public void PlayOneShot(AudioClip clip, float volumeScale) {
		}
	}
}
