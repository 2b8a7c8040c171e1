// The scenes "Scene02" (MainMenuScene02 places the level-completed panel "GamePlay") and "Showcase"
// (the path demos and the helpers that belong to no menu), and the prefab "GamePlay".
// Showcase layout: the effects camera at the origin looks along +Z; the demos stand apart from it.
using SWS;
using UnityEngine;
using UnityStandardAssets.Utility;
using B = Host.Build;

namespace Host
{
	public static class ShowcaseScenes
	{
		public static void Scene02()
		{
			B.Canvas();
			MenuScenes.SoundManagerObject();
			B.Add<MainMenuScene02>(B.Obj("MainMenuScene02"));
		}

		public static void Showcase()
		{
			// The scene switcher and the floor whose tiles it shows again after each load.
			B.Add<ShowcaseGUI>(B.Obj("ShowcaseGUI"));
			GameObject floor = B.Obj("Floor_Tile");
			for (int i = 1; i <= 3; i++) B.Obj("Tile" + i, floor.transform).SetActive(i != 3);

			// The camera with the image effects, each with its shader.
			Camera main = Cam("Main Camera", Vector3.zero, "MainCamera");
			B.Add<TwirlEffect>(main.gameObject).shader = Shader.Find("Hidden/Twirl Effect");
			B.Add<VortexEffect>(main.gameObject).shader = Shader.Find("Hidden/Vortex Effect");
			B.Add<SepiaToneEffect>(main.gameObject).shader = Shader.Find("Hidden/Sepia Tone Effect");

			// The camera path demo: a camera on a three-point path, 20 m long at 4 m/s.
			GameObject cameraDemo = Cam("CameraInputDemo", Vector3.zero, null).gameObject;
			cameraDemo.AddComponent<splineMove>().pathContainer = Path("CameraPath", new Vector3(-50, 5, 0), new Vector3(-50, 5, 10), new Vector3(-40, 5, 10));
			cameraDemo.GetComponent<splineMove>().speed = 4f;
			cameraDemo.AddComponent<CameraInputDemo>();

			// The walk demo: a character with its Animator on a 10 m path at 2 m/s (5 s of tween time),
			// walking away from the camera along its view, so the crosshair reads its distance.
			GameObject walker = B.Obj("PathInputDemo");
			walker.AddComponent<Animator>();
			walker.AddComponent<SphereCollider>();
			walker.AddComponent<splineMove>().pathContainer = Path("WalkPath", new Vector3(0, 0, 10), new Vector3(0, 0, 20));
			walker.GetComponent<splineMove>().speed = 2f;
			walker.AddComponent<PathInputDemo>();

			// The path indicator facing east, with its particle system as a child.
			GameObject indicator = B.Obj("PathIndicator", null, new Vector3(0, 0, -30));
			indicator.transform.eulerAngles = new Vector3(0, 90, 0);
			indicator.AddComponent<PathIndicator>();
			B.Add<ParticleSystem>(B.Obj("Particles", indicator.transform));

			// The movers.
			GameObject walkerToPoint = B.Obj("WayPoint", null, new Vector3(0, 0, -50));
			walkerToPoint.AddComponent<Animation>();
			WayPoint wp = walkerToPoint.AddComponent<WayPoint>();
			wp.speed = 3f;
			wp.MinDist = 0.5f;
			wp.WayPoints = new GameObject[3];
			for (int i = 0; i < 3; i++) wp.WayPoints[i] = B.Obj("Point" + (i + 1), null, new Vector3(10 * (i + 1), 0, -50));
			B.Add<MoveObject>(B.Obj("MoveObject"));
			RotationHelper rh = B.Add<RotationHelper>(B.Obj("RotationHelper", null, new Vector3(-20, 0, -30)));
			rh.rotation = 360;
			rh.duration = 2f;
			B.Add<RotateAroundItself>(B.Obj("RotateAroundItself", null, new Vector3(-10, 0, -30)));
			B.Add<BulletRotation>(B.Obj("BulletRotation", null, new Vector3(10, 0, -30)));
			GameObject target = B.Obj("FollowTarget", null, new Vector3(0, 0, 100));
			SmoothFollow follow = B.Add<SmoothFollow>(Cam("FollowCamera", new Vector3(0, 5, 90), null).gameObject);
			B.Set(follow, "target", target.transform);
			B.Set(follow, "rotationDamping", 3f);
			B.Set(follow, "heightDamping", 2f);
			B.Add<DrawGizmos>(B.Obj("DrawGizmos"));

			// The effects: a hit effect that plays one of its sounds and goes after 2 s, leaving its
			// smoke behind; a gun whose Animator follows Fire1; the enemy helpers.
			GameObject hit = B.Obj("HitEffect", null, new Vector3(0, 0, -70));
			hit.AddComponent<ParticleSystem>();
			hit.AddComponent<AudioSource>();
			hit.AddComponent<AS_SoundOnHit>().Sounds = new[] { B.Clip("hit1"), B.Clip("hit2"), B.Clip("hit3") };
			TimedObjectDestructor tod = hit.AddComponent<TimedObjectDestructor>();
			B.Set(tod, "m_TimeOut", 2f);
			B.Set(tod, "m_DetachChildren", true);
			B.Add<ParticleSystem>(B.Obj("Smoke", hit.transform));
			GameObject gun = B.Obj("Gun", null, new Vector3(0, 0, -90));
			gun.AddComponent<Animator>();
			gun.AddComponent<AnimatorFunctionality>();
			B.Add<EnemyGenertBlood>(B.Obj("EnemyGenertBlood"));
			B.Add<EnemyController>(B.Obj("EnemyController"));
		}

		public static void RegisterPrefabs()
		{
			B.Prefab("GamePlay", () =>
			{
				GameObject panel = B.Ui("GamePlay");
				panel.AddComponent<Scene02levelCompleted>();
				B.Text("Title", panel.transform, "Level Completed");
				B.Button("BackButton", panel.transform, "back");
				return panel;
			});
		}

		static Camera Cam(string name, Vector3 position, string tag)
		{
			GameObject g = B.Obj(name, null, tag);
			g.transform.position = position;
			return g.AddComponent<Camera>();
		}

		static PathManager Path(string name, params Vector3[] points)
		{
			GameObject g = B.Obj(name);
			foreach (Vector3 p in points) B.Obj("Waypoint", g.transform, p);
			return g.AddComponent<PathManager>();
		}

	}
}
