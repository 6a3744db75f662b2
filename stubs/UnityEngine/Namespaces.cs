// Stand-in for Unity's UI, Events, EventSystems, SocialPlatforms and Analytics namespaces (not the real engine): the game only imports them, so each holds one empty marker class.
namespace UnityEngine.UI {
	internal static class UIStandIn { }
}

namespace UnityEngine.Events {
	internal static class EventsStandIn { }
}

namespace UnityEngine.EventSystems {
	internal static class EventSystemsStandIn { }
}

namespace UnityEngine.SocialPlatforms {
	internal static class SocialPlatformsStandIn { }
}

namespace UnityEngine.Analytics {
	internal static class AnalyticsStandIn { }
}
