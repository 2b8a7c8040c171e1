// Stand-in for Simple Waypoint System (SWS: PathManager, splineMove): not the real library; only the members the game's scripts call.
// splineMove walks straight segments between the path's waypoints at `speed` units a second,
// through a DG.Tweening tween (linear, no loop) that scripts may pause, resume or scrub.
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace SWS
{
	// A path: its waypoints are its child transforms, in order.
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints
		{
			get
			{
				Transform[] result = new Transform[transform.childCount];
				for (int i = 0; i < result.Length; i++)
					result[i] = transform.GetChild(i);
				return result;
			}
		}

		public Vector3[] GetPathPoints()
		{
			Transform[] points = waypoints;
			Vector3[] result = new Vector3[points.Length];
			for (int i = 0; i < points.Length; i++)
				result[i] = points[i].position;
			return result;
		}
	}

	public class splineMove : MonoBehaviour
	{
		public PathManager pathContainer;
		public bool onStart;
		public float speed = 5f;
		public Tweener tween;

		Vector3[] points;
		float[] lengths;     // distance from the first waypoint to each waypoint
		float pathLength;
		float distance;      // where the object is on the path
		int pauseCount;      // lets a newer Pause/Resume/Stop cancel a pending delayed resume

		void Start()
		{
			if (onStart) StartMove();
		}

		// Puts the object on the first waypoint and starts moving along the path.
		public void StartMove()
		{
			Stop();
			if (pathContainer == null)
			{
				Debug.LogWarning(name + ": splineMove has no path");
				return;
			}
			points = pathContainer.GetPathPoints();
			if (points.Length == 0) return;
			lengths = new float[points.Length];
			for (int i = 1; i < points.Length; i++)
				lengths[i] = lengths[i - 1] + Vector3.Distance(points[i - 1], points[i]);
			pathLength = lengths[points.Length - 1];

			tween = new Tweener(DurationFor(speed), this, MoveTo);
			tween.SetEase(Ease.Linear);
			tween.Goto(0f);
		}

		public void Pause(float delay = 0f)
		{
			pauseCount++;
			if (tween == null) return;
			tween.Pause();
			if (delay > 0f) StartCoroutine(ResumeAfter(delay, pauseCount));
		}

		public void Resume()
		{
			pauseCount++;
			if (tween != null) tween.Play();
		}

		public void Stop()
		{
			pauseCount++;
			if (tween != null) tween.Kill();
			tween = null;
		}

		// Changes the speed and keeps the place on the path.
		public void ChangeSpeed(float value)
		{
			speed = value;
			if (tween == null) return;
			tween.duration = DurationFor(value);
			tween.elapsed = pathLength > 0f ? distance / pathLength * tween.duration : 0f;
		}

		// Moves along another path, from its start.
		public void SetPath(PathManager newPath)
		{
			Stop();
			pathContainer = newPath;
			StartMove();
		}

		float DurationFor(float value)
		{
			return value > 0f ? pathLength / value : float.MaxValue;
		}

		IEnumerator ResumeAfter(float delay, int count)
		{
			yield return new WaitForSeconds(delay);
			if (count == pauseCount) Resume();
		}

		// Places the object at the fraction t (0..1) of the path, facing along its segment.
		void MoveTo(float t)
		{
			distance = t * pathLength;
			if (points.Length == 1)
			{
				transform.position = points[0];
				return;
			}
			int i = 0;
			while (i < points.Length - 2 && lengths[i + 1] < distance) i++;
			float segment = lengths[i + 1] - lengths[i];
			float f = segment > 0f ? (distance - lengths[i]) / segment : 1f;
			transform.position = Vector3.Lerp(points[i], points[i + 1], f);
			Vector3 direction = points[i + 1] - points[i];
			if (direction.sqrMagnitude > 0f) transform.LookAt(transform.position + direction);
		}
	}
}
