// Stand-in for namespaces the scripts only name in `using` lines (Google Play Games, Unity's social
// platforms, networking and events, Vectrosity, TouchScript): not the real libraries; the scripts
// call none of their members. A namespace needs one type to be usable in `using`, so each gets an
// internal placeholder class.
namespace GooglePlayGames { internal static class NamespacePlaceholder { } }
namespace UnityEngine.SocialPlatforms { internal static class NamespacePlaceholder { } }
namespace UnityEngine.Networking { internal static class NamespacePlaceholder { } }
namespace UnityEngine.Events { internal static class NamespacePlaceholder { } }
namespace Vectrosity { internal static class NamespacePlaceholder { } }
namespace TouchScript.Gestures { internal static class NamespacePlaceholder { } }
