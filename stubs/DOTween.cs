// Stand-in for DOTween (DG.Tweening): not the real library; only the members the game's scripts call.
// A tween is advanced each frame by a hidden "[DOTween]" object whose Update adds Time.deltaTime.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Unset, Linear, InQuad, OutQuad, InOutQuad }

	public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

	public class Tween
	{
		internal float duration;          // seconds of one loop
		internal float elapsed;           // seconds from the start, loops included
		internal int loops = 1;           // -1: endless
		internal Ease ease = Ease.OutQuad; // DOTween's default ease
		internal bool playing = true;
		internal bool active = true;      // false once killed or completed
		internal UnityEngine.Object target;
		internal System.Action<float> apply; // gets the eased fraction (0..1) of the current loop

		internal Tween(float duration, UnityEngine.Object target, System.Action<float> apply)
		{
			this.duration = duration;
			this.target = target;
			this.apply = apply;
			TweenRunner.Add(this);
		}

		// Position in seconds, loops included. Setting it moves the target there at once.
		public float fullPosition
		{
			get { return elapsed; }
			set { Goto(value); }
		}

		public bool IsPlaying()
		{
			return active && playing;
		}

		public float Duration(bool includeLoops = true)
		{
			if (!includeLoops) return duration;
			if (loops < 0) return float.PositiveInfinity;
			return duration * loops;
		}

		public void Kill(bool complete = false)
		{
			if (!active) return;
			if (complete) Goto(Duration(true));
			active = false;
			playing = false;
		}

		public Tween Pause()
		{
			playing = false;
			return this;
		}

		public Tween Play()
		{
			if (active) playing = true;
			return this;
		}

		internal void Goto(float position)
		{
			if (!active) return;
			if (target == null) { Kill(); return; }
			float total = Duration(true);
			elapsed = System.Math.Max(0f, System.Math.Min(position, total));
			float p;
			if (duration <= 0f || elapsed >= total) p = 1f;
			else p = (elapsed % duration) / duration;
			apply(Evaluate(p));
		}

		internal void Advance(float deltaTime)
		{
			if (!active || !playing) return;
			Goto(elapsed + deltaTime);
			if (active && loops >= 0 && elapsed >= Duration(true))
			{
				// completed: killed, as DOTween does by default
				active = false;
				playing = false;
			}
		}

		float Evaluate(float t)
		{
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.InQuad: return t * t;
				case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
				default: return 1f - (1f - t) * (1f - t); // OutQuad
			}
		}
	}

	public class Tweener : Tween
	{
		internal Tweener(float duration, UnityEngine.Object target, System.Action<float> apply)
			: base(duration, target, apply)
		{
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			Quaternion startRotation = target.rotation;
			Quaternion startLocal = target.localRotation;
			Vector3 startEuler = target.eulerAngles;
			Quaternion endRotation = Quaternion.Euler(endValue);
			return new Tweener(duration, target, t =>
			{
				switch (mode)
				{
					case RotateMode.LocalAxisAdd: target.localRotation = startLocal * Quaternion.Euler(endValue * t); break;
					case RotateMode.WorldAxisAdd: target.rotation = Quaternion.Euler(endValue * t) * startRotation; break;
					case RotateMode.FastBeyond360: target.eulerAngles = startEuler + (endValue - startEuler) * t; break;
					default: target.rotation = Quaternion.Slerp(startRotation, endRotation, t); break;
				}
			});
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T tween, Ease ease) where T : Tween
		{
			tween.ease = ease;
			return tween;
		}

		public static T SetLoops<T>(this T tween, int loops) where T : Tween
		{
			tween.loops = loops < 0 ? -1 : System.Math.Max(loops, 1);
			return tween;
		}
	}

	// The hidden object that advances the live tweens every frame. It is made again (with an
	// empty list) when it has been destroyed, e.g. when the engine is reset between tests.
	internal class TweenRunner : MonoBehaviour
	{
		static TweenRunner instance;
		readonly List<Tween> tweens = new List<Tween>();

		internal static void Add(Tween tween)
		{
			if (instance == null)
			{
				GameObject go = new GameObject("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad(go);
				instance = go.AddComponent<TweenRunner>();
			}
			instance.tweens.Add(tween);
		}

		void Update()
		{
			float deltaTime = Time.deltaTime;
			foreach (Tween tween in tweens.ToArray())
				tween.Advance(deltaTime);
			tweens.RemoveAll(t => !t.active);
		}
	}
}
