// Stand-in for Unity's SceneManagement namespace (not the real engine): the game only imports it, so it holds one empty marker class.
namespace UnityEngine.SceneManagement {
	internal static class SceneManagementStandIn { }
}
