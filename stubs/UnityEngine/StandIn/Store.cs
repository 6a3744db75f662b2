// Stand-in switch for the IAP stand-in (not part of Unity): a test may let the next purchase be paid; it is reset once used.
namespace UnityEngine.StandIn {
	public static class Store {
		public static bool NextPurchaseSucceeds { get; set; }
	}
}
