// The level scene "city shooting final" (and "Scene01", the same scene): the player with its cameras,
// guns and HUD, the brief, pause, failed and success pop-ups, the crowd, the thirty levels' enemies
// and paths, and the bullet, smoke, bullet-mark and blood prefabs. Layout as Items.xml's top comment
// gives it: the player of level n stands at (n*1000, 0, 0) facing +Z; the level's enemy walks across
// the forward view 60 m ahead (or stands there), the bystanders' paths run off to the sides.
using SWS;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using B = Host.Build;

namespace Host
{
	public static class LevelScene
	{
		const int Levels = 30, Crowd = 15;
		static readonly Vector3 Eye = new Vector3(0, 1, 0);
		static readonly string[] GunNames = { null, "Pistol", "Sniper", "Ak47", "MiniGun", "Bazuka" };
		// Waypoints of each level's paths, from the player's spot: 1-3 the bystanders' (off to the
		// sides), 4 the enemy's (across the forward view, starting straight ahead).
		static readonly Vector3[][] Paths =
		{
			null,
			new[] { new Vector3(-30, 0, 30), new Vector3(-30, 0, 70) },
			new[] { new Vector3(30, 0, 30), new Vector3(30, 0, 70) },
			new[] { new Vector3(-50, 0, 10), new Vector3(-50, 0, 60) },
			new[] { new Vector3(0, 0, 60), new Vector3(8, 0, 60), new Vector3(-8, 0, 60), new Vector3(0, 0, 60) },
		};

		public static void Build()
		{
			// The player; its FPS camera is the scene's first camera (Dieanimation takes the first it finds).
			GameObject player = B.Obj("Player");
			GunController gc = player.AddComponent<GunController>();
			player.AddComponent<Animator>();
			Camera fps = Cam("FPSCamera", player.transform, "MainCamera");
			fps.transform.localPosition = Eye;
			fps.gameObject.AddComponent<Animator>();
			fps.gameObject.AddComponent<Dieanimation>();
			Camera gunCam = Cam("GunCamera", fps.transform, "GunCamera");
			GameObject rain = B.Obj("Rain", player.transform);
			rain.AddComponent<ParticleSystem>();

			GameObject canvas = B.Canvas();
			MenuScenes.SoundManagerObject();
			MenuScenes.Services();

			// The guns (GunController.Pistol), shown when the mission starts.
			GameObject holder = B.Obj("Guns", gunCam.transform);
			MyGuns guns = holder.AddComponent<MyGuns>();
			holder.AddComponent<Animator>();
			guns.Guns = new GameObject[GunNames.Length];
			for (int i = 1; i < GunNames.Length; i++)
			{
				guns.Guns[i] = B.Obj(GunNames[i], holder.transform);
				guns.Guns[i].AddComponent<Animator>();
				guns.Guns[i].AddComponent<AnimatorFunctionality>();
			}
			GameObject flash = B.Obj("MuzzleFlash", holder.transform);
			flash.AddComponent<ParticleSystem>();
			flash.SetActive(false);
			guns.index = 1;
			guns.FpsCamera = fps;
			guns.GunCamera = gunCam;

			// The HUD (GunController.UiCanvas), with the clock and the in-mission buttons.
			GameObject hud = B.Ui("HUD", canvas.transform);
			UIController ui = hud.AddComponent<UIController>();
			ui.timeRemaining_txt = B.Text("Clock", hud.transform);
			B.Image("LookArea", hud.transform);
			B.Button("FireButton", hud.transform, "fire");
			guns.ReloadButton = B.Button("ReloadButton", hud.transform, "reload");
			B.Button("SwitchButton", hud.transform, "switch");
			B.Button("PauseButton", hud.transform, "pause");
			guns.ZoomSliderImage = B.Image("ZoomSliderImage", hud.transform, "zoom bar");
			guns.ZoomGameplaySlider = B.Slider("ZoomSlider", guns.ZoomSliderImage.transform, 4, fps.fieldOfView, fps.fieldOfView);
			guns.crosshairImg = B.Image("Crosshair", hud.transform, "crosshair");
			guns.bgZoom = B.Image("Scope", hud.transform, "scope");
			guns.bgZoom.gameObject.SetActive(false);
			guns.cnvs = hud;

			// The brief: the level's objective and description, and a briefing line typed out.
			GameObject brief = B.Image("PopUpCanvas", canvas.transform, "brief").gameObject;
			PopUpCanvas pop = brief.AddComponent<PopUpCanvas>();
			pop.LevelDetails = B.Text("LevelDetails", brief.transform, "MISSION BRIEF");
			pop.Mainheading = B.Text("Mainheading", brief.transform);
			pop.LevelDescription = B.Text("LevelDescription", brief.transform);
			Text line = B.Text("Briefing", brief.transform, "Target confirmed. Take the shot.");
			UITextTypeWriter typer = line.gameObject.AddComponent<UITextTypeWriter>();
			typer.startMissionButtonPopUpMenu = B.Button("StartMission", brief.transform, "start mission");

			// The pause pop-up: active at load, PauseMenuPopUp's Start fills it and hides it.
			GameObject pause = PopUp("PauseMenuPopUp", canvas.transform, "PAUSED", "Resume", "Quit", "Retry");
			pause.AddComponent<PauseMenuPopUp>().LevelName_text = B.Text("LevelName", pause.transform);
			ui.PauseMenuPopUp = pause;

			// The failed and success pop-ups: inactive at load, so their Awake and OnEnable run as they open.
			GameObject failed = PopUp("MissionFailedPopUp", canvas.transform, "MISSION FAILED", "Retry", "Quit");
			failed.AddComponent<Missfailed>();
			ui.MissionFailedReason_text = B.Text("Reason", failed.transform);
			ui.MissionFailedCaution_text = B.Text("Caution", failed.transform);
			GameObject success = PopUp("MissionSuccessfulPopUp", canvas.transform, "MISSION SUCCESSFUL");
			success.AddComponent<MissComplete>();
			CoinCounterScript coins = success.AddComponent<CoinCounterScript>();
			coins.CoinCounterText = B.Text("Coins", success.transform);
			coins.NextButton_MissionSucccesful = B.Button("Next", success.transform, "Next");
			coins.QuitButton_MissionSuccessful = B.Button("Quit", success.transform, "Quit");
			coins.RetryButton_MissionSuccessful = B.Button("Retry", success.transform, "Retry");
			coins.UnlockedWeaponPopUp_Image = B.Image("WeaponUnlocked", success.transform, "weapon unlocked");
			B.Text("UnlockedText", coins.UnlockedWeaponPopUp_Image.transform, "NEW WEAPON UNLOCKED");
			B.Button("Cross", coins.UnlockedWeaponPopUp_Image.transform, "cross");
			failed.SetActive(false);
			success.SetActive(false);
			ui.MissionFailedPopUp = failed;

			// The shot: cast from the screen centre, launching the bullet from the muzzle.
			GameObject launcher = B.Obj("BulletLauncher", fps.transform);
			launcher.transform.localPosition = new Vector3(0, 0, 0.5f);
			launcher.AddComponent<Animator>();
			BulletLauncher bl = launcher.AddComponent<BulletLauncher>();
			bl.Audio = launcher.AddComponent<AudioSource>();
			bl.Audio.clip = B.Clip("gunshot");
			bl.SmokeParticle = Effect("Smoke", "ricochet");
			bl.BulletMark = Effect("BulletMark", "bullet impact");
			bl.BulletObject = Bullet(Effect("Blood", "flesh hit"), bl.BulletMark);
			bl.muzzleFlash = flash;
			bl.MissionFailedReason_text = ui.MissionFailedReason_text;
			bl.MissionFailedCaution_text = ui.MissionFailedCaution_text;
			bl.crossImg = guns.crosshairImg;
			bl.zoomImg = guns.bgZoom;
			bl.FpsCamera = fps;
			bl.GunCamera = gunCam;
			bl.MissionFailedPOpUp = failed;
			bl.MissionSuccesfulPOpup = success;

			// The crowd: innocent1..15 (MyAudience[1..15]), shot as "cube".
			GameObject audience = B.Obj("Audience");
			AudienceController ac = B.Obj("AudienceController").AddComponent<AudienceController>();
			ac.MyAudience = new GameObject[Crowd + 1];
			for (int i = 1; i <= Crowd; i++)
			{
				GameObject p = Person("innocent" + i, audience.transform, "cube", 1f + 0.1f * i);
				p.transform.position = new Vector3(2 * i, 0, -50);
				SphereCollider c = p.AddComponent<SphereCollider>();
				c.center = Eye; c.radius = 0.8f;
				ac.MyAudience[i] = p;
			}

			// The levels: the player's spot (LevelsPosition[n]), the four paths, the enemy and an onlooker.
			gc.LevelsPosition = new GameObject[Levels + 1];
			ac.MyEnemy = new GameObject[Levels + 1];
			for (int n = 0; n <= Levels; n++)
			{
				GameObject level = B.Obj("Level" + n, null, new Vector3(n * 1000, 0, 0));
				gc.LevelsPosition[n] = level;
				if (n == 0) continue;
				GameObject[] paths = new GameObject[Paths.Length];
				for (int k = 1; k < Paths.Length; k++)
				{
					paths[k] = B.Obj("Path" + k, level.transform, level.transform.position + Paths[k][0]);
					paths[k].AddComponent<PathManager>();
					for (int w = 0; w < Paths[k].Length; w++)
						B.Obj("Waypoint" + w, paths[k].transform, level.transform.position + Paths[k][w]);
				}
				B.Set(ac, "Level" + n + "paths", paths);
				GameObject enemy = Person("Enemy" + n, level.transform, "Enemy", 0.5f);
				enemy.transform.position = paths[4].transform.position;
				GameObject body = B.Obj("Enemy" + n + "Body", enemy.transform, "sphere");
				body.transform.localPosition = Eye;
				body.AddComponent<SphereCollider>().radius = 1.2f;
				body.AddComponent<EnemyDamageHandler>()._enemyRoot = enemy;
				ac.MyEnemy[n] = enemy;
				GameObject onlooker = B.Obj("Onlooker" + n, level.transform, "innocent");
				onlooker.transform.localPosition = new Vector3(10, 0, 30);
				SphereCollider oc = onlooker.AddComponent<SphereCollider>();
				oc.center = Eye; oc.radius = 0.8f;
			}

			// The cars: GunController drives them on, the pause stops their splineMoves.
			GameObject[] cars = new GameObject[3];
			string[] carNames = { "IceCreamTruck", "SaloonCar", "CopCar" };
			for (int i = 0; i < cars.Length; i++)
			{
				cars[i] = B.Obj(carNames[i], null, "Cars");
				cars[i].transform.position = new Vector3(1000 - 40 - 12 * i, 0, 100);
				cars[i].transform.rotation = Quaternion.Euler(0, 90, 0);
				cars[i].AddComponent<splineMove>();
			}

			gc.FPScamera = fps;
			gc.Gunview = gunCam;
			gc.IceCreamTruck = cars[0];
			gc.SaloonCar = cars[1];
			gc.CopCar = cars[2];
			gc.MyAudience = audience;
			gc.RainParticleSystem = rain;
			gc.MyEniemies = ac.MyEnemy;
			gc.UiCanvas = hud;
			gc.PopUpCanvas = brief;
			gc.MissionFailedPopUp = failed;
			gc.MissionSuccesfulPopUp = success;
			gc.Pistol = holder;
			gc.LevelDescription = pop.LevelDescription;
		}

		static Camera Cam(string name, Transform parent, string tag)
		{
			return B.Obj(name, parent, tag).AddComponent<Camera>();
		}

		/// <summary>A pop-up panel with a heading, its CommanButtons and its buttons.</summary>
		static GameObject PopUp(string name, Transform parent, string heading, params string[] buttons)
		{
			GameObject g = B.Image(name, parent).gameObject;
			g.AddComponent<CommanButtons>();
			B.Text("Heading", g.transform, heading);
			foreach (string b in buttons) B.Button(b, g.transform, b);
			return g;
		}

		/// <summary>A walker: ForAnimator, splineMove and an Animation with walk, run, idle and death clips.</summary>
		static GameObject Person(string name, Transform parent, string tag, float speed)
		{
			GameObject p = B.Obj(name, parent, tag);
			Animation a = p.AddComponent<Animation>();
			foreach (string clip in new[] { "walk", "run", "idle", "death" })
				a.AddClip(new AnimationClip { length = clip == "death" ? 2f : 1f }, clip);
			p.AddComponent<splineMove>().speed = speed;
			p.AddComponent<ForAnimator>().bloodParticle = B.Obj("BloodPool", p.transform);
			return p;
		}

		/// <summary>A particle effect prefab that plays a hit sound and removes itself.</summary>
		static GameObject Effect(string name, string sound)
		{
			return B.Prefab(null, () =>
			{
				GameObject g = B.Obj(name);
				g.AddComponent<ParticleSystem>();
				g.AddComponent<TimedObjectDestructor>();
				g.AddComponent<AudioSource>();
				g.AddComponent<AS_SoundOnHit>().Sounds = new[] { B.Clip(sound) };
				return g;
			});
		}

		/// <summary>The bullet prefab: Follow flies it to the hit, its camera trails the spinning bullet.</summary>
		static GameObject Bullet(GameObject blood, GameObject mark)
		{
			return B.Prefab(null, () =>
			{
				GameObject g = B.Obj("Bullet");
				Follow f = g.AddComponent<Follow>();
				f.Bloodparticle = f.BloodFallDownParticle = blood;
				f.BulletMark = mark;
				f.MyBullet = B.Obj("MyBullet", g.transform);
				f.MyBullet.AddComponent<bullet>();
				f.MyBullet.AddComponent<BulletRotation>();
				f.BulletCamera = Cam("BulletCamera", g.transform, null);
				SmoothFollow s = f.BulletCamera.gameObject.AddComponent<SmoothFollow>();
				B.Set(s, "target", f.MyBullet.transform);
				B.Set(s, "distance", 2f);
				B.Set(s, "height", 0.5f);
				B.Set(s, "rotationDamping", 3f);
				B.Set(s, "heightDamping", 2f);
				return g;
			});
		}

	}
}
