// Stand-in for namespaces the scripts only name in `using` lines: not the real library; only the members the game's scripts call (none).
// These are Google Play Games, Unity's social platforms, networking and events, Vectrosity and TouchScript.
// A namespace needs one type to be usable in `using`, so each gets an internal placeholder class.
namespace GooglePlayGames { internal static class NamespacePlaceholder { } }
namespace UnityEngine.SocialPlatforms { internal static class NamespacePlaceholder { } }
namespace UnityEngine.Networking { internal static class NamespacePlaceholder { } }
namespace UnityEngine.Events { internal static class NamespacePlaceholder { } }
namespace Vectrosity { internal static class NamespacePlaceholder { } }
namespace TouchScript.Gestures { internal static class NamespacePlaceholder { } }
