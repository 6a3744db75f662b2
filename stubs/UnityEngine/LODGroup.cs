// Stand-in for Unity's LODGroup (not the real engine): a marker component; there is no level-of-detail switching without drawing.
namespace UnityEngine {
	public class LODGroup : Component {
	}
}
