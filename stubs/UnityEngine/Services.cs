// Stand-in for the Unity engine's services (Time, Input, Screen, Application, SceneManager, PlayerPrefs,
// Resources, TextAsset, Debug, yield instructions, attributes): not Unity itself; only the members the
// game's scripts call. The host program sets the input and registers the prefabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1f;
		/// <summary>
		/// Every frame lasts exactly 1/30 s before timeScale, unlike Unity, where deltaTime follows
		/// the real time each frame took.
		/// </summary>
		public const float FrameLength = 1f / 30f;
		internal static void Advance()
		{
			deltaTime = FrameLength * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = 0; timeScale = 1f; }
	}

	public enum KeyCode { None, F, O, P, R, UpArrow, DownArrow, LeftArrow, RightArrow, Space, Escape }
	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		static Dictionary<string, int> held = new Dictionary<string, int>();
		static HashSet<string> now = new HashSet<string>(), before = new HashSet<string>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static List<Touch> touches = new List<Touch>();

		/// <summary>Host: holds a key or button (a KeyCode name, "left", "right", "Fire1") for that many frames.</summary>
		public static void Hold(string name, int frames = 1) { held[name] = Math.Max(1, frames); }
		/// <summary>Host: sets an axis ("Mouse X", "Mouse Y") for the next frame.</summary>
		public static void SetAxis(string name, float value) { axes[name] = value; }
		/// <summary>Host: a touch for the next frame.</summary>
		public static void AddTouch(Touch t) { touches.Add(t); }

		internal static void BeginFrame() { now = new HashSet<string>(held.Where(k => k.Value > 0).Select(k => k.Key)); }
		internal static void EndFrame()
		{
			foreach (string k in held.Keys.ToList()) if (--held[k] <= 0) held.Remove(k);
			before = now; axes.Clear(); touches.Clear();
		}
		internal static void Reset() { held.Clear(); now.Clear(); before.Clear(); axes.Clear(); touches.Clear(); }

		public static bool GetKey(KeyCode key) { return now.Contains(key.ToString()); }
		public static bool GetKey(string name) { return now.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()); }
		public static bool GetKeyDown(string name) { return now.Contains(name) && !before.Contains(name); }
		/// <summary>
		/// A button is just a held name set by the host, unlike Unity, which maps button names to
		/// keys through the Input Manager.
		/// </summary>
		public static bool GetButtonDown(string name) { return GetKeyDown(name); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int i) { return touches[i]; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed figures here, where Unity reports the real screen or window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static float dpi { get { return 160f; } }
	}

	public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static bool quitRequested { get; private set; }
		/// <summary>The editor, so that the scripts' mouse branch runs.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsEditor; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		/// <summary>
		/// Only records and prints the request, unlike a Unity player, which exits.
		/// </summary>
		public static void Quit() { quitRequested = true; Console.WriteLine("application: quit"); }
		/// <summary>
		/// Prints and records the link instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); openedUrls.Add(url); }
		public static readonly List<string> openedUrls = new List<string>();
		internal static void Reset() { quitRequested = false; openedUrls.Clear(); loadedLevel = 0; loadedLevelName = null; }
	}

	/// <summary>Saved progress, kept in a plain text file (one key=value a line): PLAYERPREFS_FILE, else playerprefs.txt.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
				}
				return values;
			}
		}
		internal static void Reload() { values = null; }
		static void Save() { File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "=" + kv.Value)); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v; int i; float f;
			if (!Values.TryGetValue(key, out v)) return defaultValue;
			if (int.TryParse(v, out i)) return i;
			return float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? (int)f : defaultValue;
		}
		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string v; float f;
			return Values.TryGetValue(key, out v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : defaultValue;
		}
		/// <summary>
		/// Each set rewrites the whole file at once, where Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); Save(); }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", System.Globalization.CultureInfo.InvariantCulture); Save(); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { Values.Clear(); Save(); }
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset(string text) { this.text = text; }
	}

	/// <summary>Resources.Load: the prefabs the host registered by name; TextAssets from Resources/NAME.xml beside the game.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static void Register(string name, Object asset) { assets[name] = asset; }
		internal static void Reset() { assets.Clear(); }
		public static Object Load(string path)
		{
			Object o;
			return assets.TryGetValue(path, out o) ? o : null;
		}
		public static T Load<T>(string path) where T : Object
		{
			if (typeof(T) == typeof(TextAsset))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
				return File.Exists(file) ? (T)(Object)new TextAsset(File.ReadAllText(file)) { name = path } : null;
			}
			return Load(path) as T;
		}
	}

	public static class Debug
	{
		/// <summary>What the scripts logged since the engine was reset.</summary>
		public static readonly List<string> messages = new List<string>();
		public static bool echo = true;
		public static void Log(object message) { Write("log: " + message); }
		public static void LogWarning(object message) { Write("warning: " + message); }
		public static void LogError(object message) { Write("error: " + message); }
		/// <summary>
		/// Draws nothing, where Unity draws the ray in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		static void Write(string line)
		{
			messages.Add(line);
			if (echo) Console.WriteLine(line);
		}
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class WaitForEndOfFrame : YieldInstruction { }

	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string name) { Engine.RequestLoad(name); }
		public static void LoadScene(int index) { Engine.RequestLoad(index); }
	}
}
