// The host's commands: show, click, key, mouse, gui, wait.
// Each is followed by one frame (wait and a held key by frames for that long).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class Commands
	{
		/// <summary>
		/// Splits the line on spaces and dispatches on the first word. Every command except wait,
		/// an unknown word and a blank line ends with one Engine.Frame, unless a quit was
		/// requested. Only show and click can return text; the others return "".
		/// </summary>
		public static string Run(string line)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			// A blank line neither runs anything nor advances a frame.
			if (w.Length == 0) return "";
			string result = "";
			switch (w[0])
			{
				case "show": result = Show(); break;
				// The optional third word is an integer argument for the handler; without it the
				// argument is null, so Click looks for a parameterless handler.
				case "click": result = Click(w[1], w.Length > 2 ? int.Parse(w[2]) : (int?)null); break;
				case "key":
					// The hold in seconds becomes frames at 30 per second, at least one: "key
					// Fire1 0.5" gives 15 frames, and no duration gives 1.
					float hold = w.Length > 2 ? Seconds(w[2]) : 0f;
					int frames = Math.Max(1, (int)Math.Round(hold * 30));
					Input.Hold(w[1], frames);
					// Runs frames minus one frames here, because the closing frame at the end of
					// Run supplies the last one: 14 here plus 1 makes 15.
					for (int i = 1; i < frames && !Application.quitRequested; i++) Engine.Frame();
					break;
				case "mouse":
					// The axis values are parsed with Seconds only for its invariant float
					// parsing; they stay set for the frame that follows.
					Input.SetAxis("Mouse X", Seconds(w[1]));
					Input.SetAxis("Mouse Y", Seconds(w[2]));
					break;
				// Passes everything after the first four characters ("gui" and one separator)
				// untouched, so a label with spaces survives the split.
				case "gui": GUI.Press(line.Trim().Substring(4)); break;
				// Engine.Run already advances time, so wait returns before the closing frame.
				case "wait": Engine.Run(Seconds(w[1])); return "";
				default: return "unknown command: " + w[0];
			}
			if (!Application.quitRequested) Engine.Frame();
			return result;
		}

		/// <summary>
		/// Invariant culture keeps "0.5" parsing the same whatever the machine's locale.
		/// </summary>
		static float Seconds(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		/// <summary>What a button's onClick does: calls the public handler on the active component of that type.</summary>
		public static string Click(string spec, int? arg)
		{
			string objectName = null;
			// A spec reads "Object/Type.Method" with the object part optional. LastIndexOf lets
			// the object name itself contain slashes: "HUD/UIController.Pause" gives object "HUD",
			// type "UIController", method "Pause".
			int slash = spec.LastIndexOf('/');
			if (slash >= 0) { objectName = spec.Substring(0, slash); spec = spec.Substring(slash + 1); }
			int dot = spec.IndexOf('.');
			string typeName = spec.Substring(0, dot), method = spec.Substring(dot + 1);
			// Looks first for a full type name in the game's assembly, then for a simple name
			// among the UI assembly's types.
			Type type = typeof(GameRecord).Assembly.GetType(typeName) ?? typeof(Text).Assembly.GetTypes().FirstOrDefault(t => t.Name == typeName);
			if (type == null) return "no such component: " + typeName;
			// Takes the first active object, in Engine.Live order, that matches the name (if one
			// was given) and carries the component.
			Component target = Engine.Live()
				.Where(g => g.activeInHierarchy && (objectName == null || g.name == objectName))
				.Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
			if (target == null) return "no active " + typeName + (objectName != null ? " on " + objectName : "");
			// Matches by name and parameter count only: one parameter when an argument was given,
			// none otherwise.
			MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg.HasValue ? 1 : 0));
			if (m == null) return "no handler " + typeName + "." + method;
			// An exception thrown inside the handler is logged with its type, message and the
			// Type.Method spec instead of ending the host; the command still returns "".
			try { m.Invoke(target, arg.HasValue ? new object[] { arg.Value } : null); }
			catch (TargetInvocationException ex) { Debug.LogError(ex.InnerException.GetType().Name + ": " + ex.InnerException.Message + " (" + spec + ")"); }
			return "";
		}

		/// <summary>The screen: each active object with a UI component and what it shows; each scripted or recording object
		/// in the world with its place and what it was told (animation, sound, particles, camera); what OnGUI drew; the crosshair.</summary>
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("scene: " + Application.loadedLevelName);
			// Starts only from root objects; Describe walks their children.
			foreach (GameObject g in Engine.Live().Where(g => g.transform.parent == null)) Describe(g.transform, 0, sb);
			foreach (string d in GUI.lastFrame) sb.AppendLine("gui: " + d.Replace("\n", " "));
			Camera cam = Camera.main;
			RaycastHit hit;
			// Casts from the screen centre (integer halves of the width and height) and reports
			// the distance rounded to whole metres.
			if (cam != null && cam.isActiveAndEnabled && Physics.Raycast(cam.ScreenPointToRay(new Vector2(Screen.width / 2, Screen.height / 2)), out hit))
				sb.AppendLine("crosshair: " + hit.collider.gameObject.name + " (tag " + hit.collider.tag + ", " + hit.distance.ToString("F0", CultureInfo.InvariantCulture) + " m)");
			return sb.ToString().TrimEnd();
		}

		static void Describe(Transform t, int depth, StringBuilder sb)
		{
			GameObject g = t.gameObject;
			// An inactive object is skipped along with its whole subtree.
			if (!g.activeInHierarchy) return;
			string what = string.Join(", ", g.GetComponents<Component>().Select(Shows).Where(s => s != null));
			bool scripted = g.GetComponents<MonoBehaviour>().Any(m => m.GetType().Assembly == typeof(GameRecord).Assembly);
			// Objects that are not UI and either show something or carry a game script get their
			// position and yaw prepended; UI objects never do.
			if (!(t is RectTransform) && (what.Length > 0 || scripted))
				what = "at " + t.position + " yaw " + t.eulerAngles.y.ToString("F0", CultureInfo.InvariantCulture) + (what.Length > 0 ? ", " + what : "");
			if (what.Length > 0) sb.AppendLine(new string(' ', depth * 2) + g.name + ": " + what);
			// Children are indented one step deeper only under a printed parent, so silent
			// intermediate objects add no indentation.
			foreach (Transform c in t) Describe(c, what.Length > 0 ? depth + 1 : depth, sb);
		}

		/// <summary>
		/// Gives one description per component, or null when the component shows nothing. Disabled
		/// text and images, images without a sprite, idle animators, silent sources and disabled
		/// cameras all return null.
		/// </summary>
		static string Shows(Component c)
		{
			if (c is Text && ((Text)c).enabled) return "\"" + ((Text)c).text.Replace("\n", " / ") + "\"";
			if (c is Button) return ((Button)c).interactable ? "button" : "button (disabled)";
			if (c is Slider) return "slider " + ((Slider)c).value.ToString("0.##", CultureInfo.InvariantCulture);
			if (c is Image && ((Image)c).enabled && ((Image)c).sprite != null) return "image " + ((Image)c).sprite.name;
			Animator a = c as Animator;
			if (a != null && (a.state != null || a.parameters.Count > 0)) return "animator " + string.Join(" ", new[] { a.state }.Concat(a.parameters.Select(kv => kv.Key + "=" + kv.Value)).Where(x => x != null));
			if (c is Animation && ((Animation)c).isPlaying) return "animation " + ((Animation)c).playing;
			AudioSource s = c as AudioSource;
			if (s != null && (s.isPlaying || s.played.Count > 0))
				return "sound" + (s.isPlaying ? " playing" : "") + (s.played.Count > 0 ? " last " + s.played.Last() + " (" + s.played.Count + " played)" : "") + (s.mute ? " muted" : "") + (s.pitch != 1f ? " pitch " + s.pitch.ToString("0.##", CultureInfo.InvariantCulture) : "");
			if (c is ParticleSystem) return "particles" + (((ParticleSystem)c).emitted > 0 ? " " + ((ParticleSystem)c).emitted : "");
			Camera cam = c as Camera;
			if (cam != null && cam.enabled) return "camera fov " + cam.fieldOfView.ToString("0.#", CultureInfo.InvariantCulture) + (cam.rendered.Count > 0 ? " through " + string.Join(", ", cam.rendered) : "");
			if (c is SWS.splineMove && ((SWS.splineMove)c).tween != null && ((SWS.splineMove)c).tween.IsPlaying()) return "moving";
			return null;
		}
	}
}
