// Stand-in: namespaces of the Unity engine that the scripts name in using lines but take nothing
// from. A namespace only exists in an assembly through a type, hence the empty markers.
namespace UnityEngine.UI { internal static class NamespaceMarker { } }
namespace UnityEngine.SocialPlatforms { internal static class NamespaceMarker { } }
