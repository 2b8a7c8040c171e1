// Stand-in for the Unity engine's player loop: not Unity itself. A plain frame loop that runs the
// MonoBehaviour life cycle (Awake, OnEnable, Start, Update, coroutines and invokes, LateUpdate,
// OnRenderImage, OnGUI, OnDisable, OnDestroy, OnLevelWasLoaded), end-of-frame destroys, scene loads as the next frame begins.
// It is public so that the host program (example/) and the tests can register scenes and drive frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Drives scripts as Unity's player loop does, keeping its own lists of live objects,
	/// coroutines, pending invokes and timed destroys in static fields. Frame advances Time and
	/// Input and performs a load asked for through RequestLoad. It then runs Start, Update, ready
	/// coroutines and due invokes, and LateUpdate. Next come OnRenderImage per enabled camera,
	/// naming the materials each Blit used in Camera.rendered, and OnGUI between GUI.BeginFrame and
	/// EndFrame. Last come end-of-frame coroutines and due destroys. Messages go through Call,
	/// which finds a method by name via reflection, caches it and logs any exception with
	/// Debug.LogError. Register, ComponentAdded and ActivationChanged wake new scripts at once
	/// unless a scene or clone is being built, when LoadNow or Clone wakes them afterwards; Reset
	/// clears this shared state along with Time, Input, GUI and others.
	/// </summary>
	public static class Engine
	{
		public class Routine
		{
			internal MonoBehaviour owner;
			internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
			internal float resumeAt;
			internal bool endOfFrame;
			internal Routine waitFor;
			internal bool done;
		}

		class Pending { public Object target; public MonoBehaviour owner; public string method; public float at; }

		static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static List<Pending> invokes = new List<Pending>();
		static List<Pending> destroys = new List<Pending>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int building, assetBuilding;
		static int pendingLoad = -1;

		/// <summary>Scenes in build order: the host registers each with the code that builds its objects.</summary>
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		public static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		/// <summary>Builds an object that is an asset (a prefab): it is in no scene and runs no life cycle.</summary>
		public static GameObject Asset(Func<GameObject> build)
		{
			assetBuilding++;
			try { return build(); } finally { assetBuilding--; }
		}

		/// <summary>Forgets every object, scene, prefab, time and input: a new engine.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects = new List<GameObject>(); routines = new List<Routine>(); invokes = new List<Pending>(); destroys = new List<Pending>();
			scenes.Clear(); pendingLoad = -1; building = 0; assetBuilding = 0;
			Time.Reset(); Input.Reset(); GUI.Reset(); Resources.Reset(); Application.Reset(); Debug.messages.Clear();
			PlayerPrefs.Reload();
		}

		/// <summary>Loads a scene now (the host's start); scripts' loads wait for the end of the frame.</summary>
		public static void LoadScene(string name) { LoadNow(SceneIndex(name)); }
		public static void LoadScene(int index) { LoadNow(index); }
		internal static void RequestLoad(int index) { if (index >= 0 && index < scenes.Count) pendingLoad = index; else Debug.LogError("Scene " + index + " couldn't be loaded"); }
		internal static void RequestLoad(string name)
		{
			int i = SceneIndex(name);
			if (i < 0) Debug.LogError("Scene '" + name + "' couldn't be loaded");
			else pendingLoad = i;
		}

		static void LoadNow(int index)
		{
			pendingLoad = -1;
			foreach (GameObject g in Live().Where(g => g.transform.parent == null && !g.keepOnLoad).ToList()) DestroyNow(g);
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			building++;
			try { scenes[index].Value(); } finally { building--; }
			foreach (GameObject g in Live()) if (g.activeInHierarchy) foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList()) Wake(m);
			foreach (MonoBehaviour m in ActiveBehaviours()) Call(m, "OnLevelWasLoaded", index);
		}

		/// <summary>Runs one frame: 1/30 s of game time, scaled by Time.timeScale.</summary>
		public static void Frame()
		{
			Time.Advance();
			Input.BeginFrame();
			// A scene load asked for in the last frame takes place as this one begins, before its Starts (as Unity's).
			if (pendingLoad >= 0) LoadNow(pendingLoad);
			for (int pass = 0; pass < 10; pass++)
			{
				List<MonoBehaviour> toStart = ActiveBehaviours().Where(m => !m.started).ToList();
				if (toStart.Count == 0) break;
				foreach (MonoBehaviour m in toStart)
				{
					if (m.started || !m.isActiveAndEnabled) continue;
					m.started = true;
					object r = Call(m, "Start");
					if (r is IEnumerator) StartRoutine(m, (IEnumerator)r);
				}
			}
			Each("Update");
			foreach (Routine r in routines.ToList()) if (!r.endOfFrame && Ready(r)) Step(r);
			foreach (Pending p in invokes.Where(p => Due(p.at)).ToList())
			{
				invokes.Remove(p);
				if (p.owner) Call(p.owner, p.method);
			}
			Each("LateUpdate");
			foreach (Camera cam in Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Camera>()).Where(c => c.enabled).ToList())
			{
				RenderTexture src = new RenderTexture(Screen.width, Screen.height, 24), dst = new RenderTexture(Screen.width, Screen.height, 24);
				List<string> rendered = new List<string>();
				foreach (MonoBehaviour m in cam.gameObject.components.OfType<MonoBehaviour>().Where(m => m.isActiveAndEnabled).ToList())
				{
					Call(m, "OnRenderImage", src, dst);
					if (dst.lastMaterial != null) { rendered.Add(dst.lastMaterial.name); dst.lastMaterial = null; }
				}
				cam.rendered = rendered;
			}
			GUI.BeginFrame();
			Each("OnGUI");
			GUI.EndFrame();
			foreach (Routine r in routines.ToList()) if (r.endOfFrame) { r.endOfFrame = false; Step(r); }
			routines.RemoveAll(r => r.done);
			foreach (Pending p in destroys.Where(p => Due(p.at)).ToList())
			{
				destroys.Remove(p);
				if (p.target) DestroyNow(p.target);
			}
			Input.EndFrame();
		}

		/// <summary>Runs frames for that many seconds of unscaled frame time (30 frames a second).</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds * 30));
			for (int i = 0; i < frames && !Application.quitRequested; i++) Frame();
		}

		// ---- objects ----
		internal static void Register(GameObject g)
		{
			if (assetBuilding > 0) g.isAsset = true;
			else objects.Add(g);
		}
		public static List<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }
		static List<MonoBehaviour> ActiveBehaviours()
		{
			return objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled && !m.destroyed).ToList();
		}
		static void Each(string method)
		{
			foreach (MonoBehaviour m in ActiveBehaviours())
				if (m.started && m.isActiveAndEnabled && !m.destroyed) Call(m, method);
		}

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m != null && !c.gameObject.isAsset && building == 0 && c.gameObject.activeInHierarchy) Wake(m);
		}
		internal static void ActivationChanged(GameObject g, bool nowActive)
		{
			if (g.isAsset || building > 0) return;
			foreach (Transform t in g.transform.SelfAndDescendants())
				foreach (MonoBehaviour m in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					if (nowActive && t.gameObject.activeInHierarchy) Wake(m);
					else if (!nowActive) { Sleep(m); routines.RemoveAll(r => r.owner == m); }
				}
		}
		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour m = b as MonoBehaviour;
			if (m == null || b.gameObject == null || b.gameObject.isAsset || building > 0 || !b.gameObject.activeInHierarchy) return;
			if (b.enabled) Wake(m); else Sleep(m);
		}
		static void Wake(MonoBehaviour m)
		{
			if (m.destroyed) return;
			if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
			if (m.enabled && !m.onEnabled && m.gameObject.activeInHierarchy && !m.destroyed) { m.onEnabled = true; Call(m, "OnEnable"); }
		}
		static void Sleep(MonoBehaviour m)
		{
			if (m.onEnabled) { m.onEnabled = false; Call(m, "OnDisable"); }
		}

		/// <summary>Whether game time has reached that moment (within float rounding of the frame sum).</summary>
		static bool Due(float at) { return Time.time + 1e-4f >= at; }

		internal static void ScheduleDestroy(Object o, float t) { destroys.Add(new Pending { target = o, at = Time.time + t }); }
		static void DestroyNow(Object o)
		{
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				if (c is MonoBehaviour) { Sleep((MonoBehaviour)c); if (((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy"); }
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			List<Transform> all = g.transform.SelfAndDescendants().ToList();
			foreach (Transform t in all)
				foreach (MonoBehaviour m in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					Sleep(m);
					if (m.awoken) Call(m, "OnDestroy");
				}
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			foreach (Transform t in all)
			{
				t.gameObject.destroyed = true;
				foreach (Component c in t.gameObject.components) c.destroyed = true;
			}
			objects.RemoveAll(x => x.destroyed);
			routines.RemoveAll(r => r.owner.destroyed);
		}

		/// <summary>Unity's Instantiate: copies the object and its children, and points references inside the copy at the copy.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(new RefEq());
			building++;
			GameObject root;
			try
			{
				root = CloneTree(src, null, map);
				foreach (KeyValuePair<Object, Object> kv in map.ToList())
					if (kv.Value is Component) Remap(kv.Value, map);
			}
			finally { building--; }
			root.name = src.name + "(Clone)";
			root.transform.SetParent(null, false);
			if (position.HasValue) { root.transform.position = position.Value; root.transform.rotation = rotation.Value; }
			else { root.transform.position = src.transform.position; root.transform.rotation = src.transform.rotation; }
			if (building == 0 && root.activeInHierarchy) ActivationChanged(root, true);
			return map[original];
		}
		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			g.tag = src.tag;
			if (!src.activeSelf) g.SetActive(false);
			map[src] = g; map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			if (parent != null) g.transform.SetParent(parent, false);
			foreach (Component c in src.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone copies every field, private and unserialized ones included,
				// where Unity's Instantiate gives fields it does not serialize their initial
				// values.
				Component copy = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
				MonoBehaviour m = copy as MonoBehaviour;
				if (m != null) { m.awoken = m.started = m.onEnabled = false; }
				g.Attach(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children.ToList()) CloneTree(child.gameObject, g.transform, map);
			return g;
		}
		static void Remap(Object copy, Dictionary<Object, Object> map)
		{
			for (Type t = copy.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(copy);
					if (v is Object && map.ContainsKey((Object)v)) f.SetValue(copy, map[(Object)v]);
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { Object e = a.GetValue(i) as Object; if (!ReferenceEquals(e, null) && map.ContainsKey(e)) a.SetValue(map[e], i); }
						f.SetValue(copy, a);
					}
					else if (v != null && v.GetType().IsGenericType && (v is IList || v is IDictionary) && !f.IsInitOnly)
						f.SetValue(copy, Activator.CreateInstance(v.GetType(), v));
				}
		}
		class RefEq : IEqualityComparer<Object>
		{
			public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
			public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
		}

		// ---- coroutines and invokes ----
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push(e);
			routines.Add(r);
			Step(r);
			return new RoutineHandle { routine = r };
		}
		class RoutineHandle : Coroutine { public Routine routine; }
		static bool Ready(Routine r)
		{
			if (r.done || r.owner.destroyed || !routines.Contains(r)) return false;
			if (r.waitFor != null) return r.waitFor.done;
			return Due(r.resumeAt);
		}
		static void Step(Routine r)
		{
			r.waitFor = null; r.resumeAt = 0;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Report(r.owner, "coroutine", ex); r.stack.Clear(); break; }
				if (!more) { r.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) r.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is WaitForEndOfFrame) r.endOfFrame = true;
				else if (y is RoutineHandle) r.waitFor = ((RoutineHandle)y).routine;
				return;
			}
			r.done = true;
			routines.Remove(r);
		}
		internal static void ScheduleInvoke(MonoBehaviour m, string method, float t) { invokes.Add(new Pending { owner = m, method = method, at = Time.time + t }); }

		// ---- calling scripts' messages ----
		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name);
			methods[key] = found;
			return found;
		}
		static object Call(MonoBehaviour m, string name, params object[] args)
		{
			MethodInfo mi = FindMethod(m.GetType(), name);
			if (mi == null) return null;
			try { return mi.Invoke(m, mi.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException ex) { Report(m, name, ex.InnerException); return null; }
		}
		static void Report(MonoBehaviour m, string where, Exception ex)
		{
			Debug.LogError(ex.GetType().Name + ": " + ex.Message + " (" + m.GetType().Name + "." + where + ")\n" + ex.StackTrace);
		}
	}
}
