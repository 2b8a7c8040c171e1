// Stand-in for the Unity engine's built-in components and assets (Camera, Physics and colliders,
// Animation, Animator, AudioSource, ParticleSystem, Sprite, Material, RenderTexture, Graphics, GUI,
// Gizmos): not Unity itself. Nothing is drawn or heard; each records what it was told, so that the
// host's `show` and the tests can see it. Art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's built-in components by recording what scripts set or call instead of
	/// drawing, sounding or simulating. Camera builds rays that Physics.Raycast tests against each
	/// collider's Hit, keeping the nearest. GUI holds static state that the frame loop drives
	/// through BeginFrame and EndFrame, so a label pressed between frames makes the first matching
	/// Button in the next OnGUI answer true once.
	/// </summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>The materials the image passed through in the last frame.</summary>
		public List<string> rendered = new List<string>();
		public static Camera main { get { GameObject g = GameObject.FindGameObjectWithTag("MainCamera"); return g ? g.GetComponent<Camera>() : null; } }
		/// <summary>A ray from the camera along its view; the screen centre is straight ahead.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float half = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float dx = (p.x - Screen.width / 2f) / (Screen.height / 2f) * half, dy = (p.y - Screen.height / 2f) / (Screen.height / 2f) * half;
			// The ray starts at the camera's position, where Unity starts it on the near clip
			// plane.
			return new Ray(transform.position, transform.rotation * new Vector3(dx, dy, 1f));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider ? collider.transform : null; } }
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public Vector3 center;
		internal abstract bool Hit(Ray ray, out float distance);
	}
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override bool Hit(Ray ray, out float distance)
		{
			Vector3 c = transform.position + transform.rotation * center, oc = ray.origin - c;
			float b = Vector3.Dot(oc, ray.direction), q = Vector3.Dot(oc, oc) - radius * radius, disc = b * b - q;
			distance = -b - Mathf.Sqrt(Math.Max(disc, 0));
			// An origin inside the sphere still gives a hit at the exit point here, while Unity's
			// raycast does not detect a collider its origin lies inside.
			if (distance < 0) distance = -b + Mathf.Sqrt(Math.Max(disc, 0));
			return disc >= 0 && distance >= 0;
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override bool Hit(Ray ray, out float distance)
		{
			Quaternion inv = Quaternion.Inverse(transform.rotation);
			Vector3 o = inv * (ray.origin - transform.position) - center, d = inv * ray.direction;
			float tmin = 0, tmax = float.MaxValue;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { size.x / 2, size.y / 2, size.z / 2 };
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-6f) { if (Math.Abs(os[i]) > hs[i]) return false; continue; }
				float t1 = (-hs[i] - os[i]) / ds[i], t2 = (hs[i] - os[i]) / ds[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
				if (tmin > tmax) return false;
			}
			distance = tmin;
			return true;
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active, enabled collider along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = new RaycastHit();
			bool found = false;
			foreach (GameObject g in Engine.Live().Where(g => g.activeInHierarchy))
				foreach (Collider c in g.GetComponents<Collider>())
				{
					float d;
					if (c.enabled && c.Hit(ray, out d) && d <= maxDistance && (!found || d < hit.distance))
					{
						found = true;
						// The normal is always the reverse of the ray, not the surface normal
						// Unity reports.
						hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
					}
				}
			return found;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			return Raycast(new Ray(origin, direction), out hit, maxDistance);
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Nothing simulates this body here: no gravity, velocity or collisions as in Unity.
		/// </summary>
		public bool freezeRotation;
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
	}

	/// <summary>Legacy animation: plays named clips in game time; isPlaying until a clip that does not loop ends.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public WrapMode wrapMode;
		public Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public string playing;
		float startedAt;
		public void AddClip(AnimationClip c, string newName) { c.name = newName; clips[newName] = c; if (clip == null) clip = c; }
		public AnimationClip GetClip(string n) { AnimationClip c; return clips.TryGetValue(n, out c) ? c : null; }
		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string n)
		{
			if (GetClip(n) == null) return false;
			playing = n; startedAt = Time.time;
			return true;
		}
		public void CrossFade(string n) { Play(n); }
		public void Stop() { playing = null; }
		public bool isPlaying
		{
			get
			{
				if (playing == null) return false;
				AnimationClip c = GetClip(playing);
				WrapMode m = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode;
				return m == WrapMode.Loop || m == WrapMode.PingPong || m == WrapMode.ClampForever || Time.time - startedAt < c.length;
			}
		}
		public bool IsPlaying(string n) { return playing == n && isPlaying; }
	}

	/// <summary>Records the parameters and states it is told.</summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string state;
		public float speed = 1f;
		public void SetBool(string n, bool v) { parameters[n] = v; }
		public bool GetBool(string n) { object v; return parameters.TryGetValue(n, out v) && (bool)v; }
		public void SetFloat(string n, float v) { parameters[n] = v; }
		public float GetFloat(string n) { object v; return parameters.TryGetValue(n, out v) ? (float)v : 0f; }
		public void CrossFade(string stateName, float transitionDuration) { state = stateName; }
		public void Play(string stateName) { state = stateName; }
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	/// <summary>Plays nothing aloud: records what it was told to play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, loop;
		public float pitch = 1f, volume = 1f;
		public bool isPlaying { get; private set; }
		public List<string> played = new List<string>();
		/// <summary>
		/// isPlaying stays true until Stop or Pause even after the clip's length has passed, where
		/// Unity's turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; played.Add(clip ? clip.name : "(no clip)"); }
		public void PlayOneShot(AudioClip c) { played.Add(c ? c.name : "(no clip)"); }
		public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	/// <summary>Counts the particles it is told to emit.</summary>
	public class ParticleSystem : Component
	{
		public int emitted;
		public float startRotation;
		public void Emit(int count) { emitted += count; }
	}

	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture { }
	public class RenderTexture : Texture
	{
		public int depth;
		public Material lastMaterial;
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
	}
	public class Sprite : Object
	{
		public Sprite() { }
		public Sprite(string name) { this.name = name; }
	}
	public class Shader : Object
	{
		/// <summary>
		/// Any name yields a new shader here, where Unity's Find returns null for an unknown
		/// shader.
		/// </summary>
		public static Shader Find(string n) { return new Shader { name = n }; }
	}
	public class Material : Object
	{
		public Shader shader;
		public Dictionary<string, object> values = new Dictionary<string, object>();
		public int passes;
		public Material(Shader shader) { this.shader = shader; name = shader ? shader.name : "material"; }
		public void SetFloat(string n, float v) { values[n] = v; }
		public void SetVector(string n, Vector4 v) { values[n] = v; }
	}
	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public static class Graphics
	{
		/// <summary>Copies the source into the destination through the material (here: counts a pass of the material).</summary>
		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			if (mat != null) mat.passes++;
			if (dest != null) dest.lastMaterial = mat;
		}
		public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null); }
	}

	/// <summary>Immediate-mode GUI: records what is drawn this frame; a button answers true when the host pressed its label.</summary>
	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();
		public static List<string> lastFrame = new List<string>();
		static string pressed, pressNow;
		public static void Press(string label) { pressed = label; }
		internal static void BeginFrame() { drawn.Clear(); pressNow = pressed; pressed = null; }
		internal static void EndFrame() { lastFrame = drawn.ToList(); pressNow = null; }
		internal static void Reset() { drawn.Clear(); lastFrame = new List<string>(); pressed = pressNow = null; }
		public static void Box(Rect r, string text) { drawn.Add("box \"" + text + "\""); }
		public static void Label(Rect r, string text) { drawn.Add("label \"" + text + "\""); }
		public static bool Button(Rect r, string text)
		{
			drawn.Add("button \"" + text + "\"");
			if (pressNow != text) return false;
			pressNow = null;
			return true;
		}
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
	}
}
