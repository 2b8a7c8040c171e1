// The scene "Scene02" with its level-completed panel, the path demos, the scene switcher,
// the movers and the effects of the scene "Showcase", through the example's scenes and the
// handlers and keys a player uses.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShowcaseTests
{
	/// <summary>
	/// TestGame.Find returns null for an unknown name, so reading .transform then throws and stops
	/// the test.
	/// </summary>
	static Transform T(string name) { return TestGame.Find(name).transform; }
	/// <summary>
	/// Compares the straight-line distance, so the tolerance bounds the whole offset rather than
	/// each axis.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.05f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", was " + actual);
	}

	[Fact]
	public void Scene02PlacesThePanelResetClearsProgressAndBackLoadsScene01AtLevelOne()
	{
		TestGame.Start("Scene02", "CollectedCoins=500", "SelectedLevel=7");
		// The placed GamePlay clone has to sit directly under Canvas.
		Assert.Equal("Canvas", T("GamePlay(Clone)").parent.name);
		Assert.Contains("Title: \"Level Completed\"", TestGame.Do("show"));

		// ResetGame deletes the saved coin key as well as zeroing the in-memory record.
		TestGame.Do("click MainMenuScene02.ResetGame");
		Assert.False(PlayerPrefs.HasKey("CollectedCoins"));
		Assert.Equal(0, GameRecord.CollectedCoins);

		// The short wait lets Scene01 load before the snapshot. Back also puts the selection back
		// to level 1 from the 7 it was started with.
		string shown = TestGame.Do("click Scene02levelCompleted.BackButton", "wait 0.1", "show");
		Assert.Contains("scene: Scene01", shown);
		Assert.Equal(1, GameRecord.SelectedLevel);
	}

	[Fact]
	public void CameraDemoWaitsPausedWithItsInfoBoxUntilTheUpArrow()
	{
		TestGame.Start("Showcase");
		Transform cam = T("CameraInputDemo");
		// After one second the info box shows the welcome text, and the camera hasn't left its
		// start point.
		Assert.Contains("label \"Welcome to this customized input example\"", TestGame.Do("wait 1", "show"));
		Near(new Vector3(-50, 5, 0), cam.position);

		// Calling ShowInformation directly replaces the label's text.
		TestGame.Get<CameraInputDemo>().ShowInformation("Press Up to fly");
		Assert.Contains("label \"Press Up to fly\"", TestGame.Do("wait 0.1", "show"));

		// Up hides the label and starts the flight, about 4 units along z in the first second.
		// Five seconds later the label is back and the camera rests at (-40, 5, 10).
		string moving = TestGame.Do("key UpArrow", "wait 1", "show");
		Assert.DoesNotContain("label", moving);
		Near(new Vector3(-50, 5, 4), cam.position, 0.5f);
		Assert.Contains("label \"Press Up to fly\"", TestGame.Do("wait 5", "show"));
		Near(new Vector3(-40, 5, 10), cam.position);
	}

	[Fact]
	public void WalkDemoScrubsAlongItsPathClampedAtTheEndAndTurnsWhenGoingLeft()
	{
		TestGame.Start("Showcase");
		Transform walker = T("PathInputDemo");
		Animator animator = walker.GetComponent<Animator>();
		TestGame.Do("wait 1");
		Near(new Vector3(0, 0, 10), walker.position);

		// Holding right for 2 s moves the walker 4 units, with Speed 2 and facing +z.
		TestGame.Do("key right 2");
		Near(new Vector3(0, 0, 14), walker.position, 0.2f);
		Assert.Equal(2f, animator.GetFloat("Speed"));
		Near(Vector3.forward, walker.forward);

		// Four more seconds would run past the end, so progress clamps at 5, the walker stops at z
		// 20 and Speed falls to 0.
		TestGame.Do("key right 4");
		Assert.Equal(5f, TestGame.Get<PathInputDemo>().progress);
		Near(new Vector3(0, 0, 20), walker.position);
		Assert.Equal(0f, animator.GetFloat("Speed"));

		// One second of left takes the walker back 2 units, facing -z. Half a second after
		// release, Speed is 0 again.
		TestGame.Do("key left 1");
		Near(new Vector3(0, 0, 18), walker.position, 0.2f);
		Assert.Equal(2f, animator.GetFloat("Speed"));
		Near(-Vector3.forward, walker.forward);
		TestGame.Do("wait 0.5");
		Assert.Equal(0f, animator.GetFloat("Speed"));
	}

	// WaitForSeconds(0.2f) ends on the first frame at or past 0.2 s: 6 or 7 frames of 1/30 s.
	[Fact]
	public void PathIndicatorEmitsAboutFivePerSecondTurnedToItsYaw()
	{
		TestGame.Start("Showcase");
		ParticleSystem particles = T("PathIndicator").GetComponentInChildren<ParticleSystem>();
		// Counting starts after a one-second warm-up, so only steady emission is measured.
		TestGame.Do("wait 1");
		int first = particles.emitted;
		TestGame.Do("wait 2");
		// At 6 or 7 frames per emission, 0.2 to about 0.233 s, two seconds hold roughly 8.6 to 10
		// emissions, hence the range 8 to 10.
		Assert.InRange(particles.emitted - first, 8, 10);
		// startRotation is in radians, so the indicator's 90 degree yaw appears as about 1.571.
		Assert.Equal(90f * Mathf.Deg2Rad, particles.startRotation, 3);
	}

	[Fact]
	public void SceneSwitcherStepsByIndexAndStaysOneOverlay()
	{
		TestGame.Start("Showcase");
		string shown = TestGame.Do("show");
		// Showcase is shown as scene 5 of the 8 the switcher counts.
		Assert.Contains("box \"Scene: 5 / 8\"", shown);

		// Stepping back loads Scene02, shown as 4 of 8, with that scene's BackButton drawn beside
		// the overlay.
		shown = TestGame.Do("gui <", "wait 0.1", "show");
		Assert.Contains("scene: Scene02", shown);
		Assert.Contains("box \"Scene: 4 / 8\"", shown);
		Assert.Contains("BackButton", shown);

		// After returning, exactly one ShowcaseGUI is alive, and exactly one scene box was drawn
		// last frame, so the overlay isn't duplicated; Tile3 is active again.
		shown = TestGame.Do("gui >", "wait 0.1", "show");
		Assert.Contains("scene: Showcase", shown);
		Assert.Single(Engine.Live(), g => g.GetComponent<ShowcaseGUI>() != null);
		Assert.Single(GUI.lastFrame, d => d.StartsWith("box \"Scene"));
		Assert.True(T("Tile3").gameObject.activeSelf);
	}

	[Fact]
	public void SceneSwitcherAtTheEndsAsksForTheEightScenesItCountsThoughTheBuildHasFive()
	{
		TestGame.Start("Showcase");
		// From Showcase, forward asks for index 5. With five scenes numbered 0 to 4 this only
		// logs, and the scene stays.
		TestGame.Do("gui >", "wait 0.1");
		Assert.True(TestGame.Logged("Scene 5 couldn't be loaded"));
		Assert.Equal("Showcase", Application.loadedLevelName);

		// Four back steps reach index 0, MainMenu. One more wraps to 7, the last of the eight
		// counted, which also fails and only logs.
		for (int i = 0; i < 4; i++) TestGame.Do("gui <", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		TestGame.Do("gui <", "wait 0.1");
		Assert.True(TestGame.Logged("Scene 7 couldn't be loaded"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MoversWalkTranslateSpinAndFollow()
	{
		TestGame.Start("Showcase");
		Transform way = T("WayPoint"), spin = T("RotateAroundItself"), bullet = T("BulletRotation"), helper = T("RotationHelper");
		// Yaw baselines: 20 degrees in half a second means 40 degrees per second, and 100 means
		// 200.
		float spin0 = spin.eulerAngles.y, bullet0 = bullet.eulerAngles.y;
		TestGame.Do("wait 0.5");
		Assert.Equal(20f, spin.eulerAngles.y - spin0, 1);
		Assert.Equal(100f, bullet.eulerAngles.y - bullet0, 1);
		// RotationHelper's up axis sweeps from +z to -z to -y over the three waits.
		Near(Vector3.forward, helper.up, 0.15f);
		TestGame.Do("wait 1");
		Near(-Vector3.forward, helper.up, 0.15f);
		TestGame.Do("wait 1.5");
		Near(-Vector3.up, helper.up, 0.15f);

		// WayPoint stands still while its target cycles each frame (91 updates so far: Point2).
		Near(new Vector3(0, 0, -50), way.position);
		// invokeFlag starts the walk. After 12 s the walker is within 0.5 of Point2, and one more
		// second shows it has stopped.
		TestGame.Do("click WayPoint.invokeFlag", "wait 12");
		Assert.True(Vector3.Distance(T("Point2").position, way.position) <= 0.5f);
		Vector3 reached = way.position;
		TestGame.Do("wait 1");
		Assert.Equal(reached, way.position);

		MoveObject mover = MoveObject.use;
		Transform box = T("MoveObject");
		// Time mode reaches (4, 0, 0) in 1 s. A relative move of (0, 0, 6) at speed 3 takes 2 s
		// and ends at (4, 0, 6). A 90 degree yaw in 0.5 s turns forward to +x.
		mover.StartCoroutine(mover.TranslateTo(box, new Vector3(4, 0, 0), 1f, MoveObject.MoveType.Time));
		TestGame.Do("wait 1.1");
		Near(new Vector3(4, 0, 0), box.position);
		mover.StartCoroutine(mover.Translation(box, new Vector3(0, 0, 6), 3f, MoveObject.MoveType.Speed));
		TestGame.Do("wait 2.1");
		Near(new Vector3(4, 0, 6), box.position);
		mover.StartCoroutine(mover.Rotation(box, new Vector3(0, 90, 0), 0.5f));
		TestGame.Do("wait 0.6");
		Near(Vector3.right, box.forward);
		// A second MoveObject instance only logs, and MoveObject.use keeps the first.
		Object.Instantiate(TestGame.Find("MoveObject"));
		Assert.True(TestGame.Logged("Only one instance of the MoveObject script in a scene is allowed"));
		Assert.Same(mover, MoveObject.use);

		Transform cam = T("FollowCamera"), target = T("FollowTarget");
		// Once the target sits at (0, 4, 100) facing +x, eight seconds of following settle the
		// camera at (-10, 9, 100), 10 units behind and 5 above, looking along +x.
		Near(new Vector3(0, 5, 90), cam.position);
		target.eulerAngles = new Vector3(0, 90, 0);
		target.position = new Vector3(0, 4, 100);
		TestGame.Do("wait 8");
		Near(new Vector3(-10, 9, 100), cam.position);
		Near(Vector3.right, new Vector3(cam.forward.x, 0, cam.forward.z).normalized);
		TestGame.Do("click SmoothFollow.RotateCamera");
		// RotateCamera turns the yaw just past 90 degrees and keeps the 10 unit horizontal
		// distance to the target.
		Assert.InRange(cam.eulerAngles.y, 90.1f, 90.34f);
		Assert.Equal(10f, Vector3.Distance(new Vector3(cam.position.x, 4, cam.position.z), target.position), 2);
	}

	[Fact]
	public void EffectsPlayAHitSoundAtTheTimeScaleRemoveThemselvesFollowFireAndRenderTheCamera()
	{
		TestGame.Start("Showcase");
		AudioSource audio = T("HitEffect").GetComponent<AudioSource>();
		// At start, exactly one of the three hit clips has played.
		Assert.Single(audio.played);
		Assert.Contains(audio.played[0], new[] { "hit1", "hit2", "hit3" });
		// A time scale of 0.25 gives a pitch of 0.5, while 0.75 gives 0.75.
		Time.timeScale = 0.25f;
		TestGame.Do("wait 0.1");
		Assert.Equal(0.5f, audio.pitch);
		Time.timeScale = 0.75f;
		TestGame.Do("wait 0.1");
		Assert.Equal(0.75f, audio.pitch);
		Time.timeScale = 1f;
		TestGame.Do("wait 2");
		// After two seconds HitEffect has removed itself, and its Smoke child has been unparented
		// and stays in the scene.
		Assert.Null(TestGame.Find("HitEffect"));
		Assert.Null(T("Smoke").parent);

		Animator gun = T("Gun").GetComponent<Animator>();
		// Fire1 sets the Fire flag, and it is clear again within 0.1 s.
		TestGame.Do("key Fire1");
		Assert.True(gun.GetBool("Fire"));
		TestGame.Do("wait 0.1");
		Assert.False(gun.GetBool("Fire"));

		// m_Material is a private field of ImageEffectBase, so reflection is the way to reach each
		// effect's material.
		FieldInfo material = typeof(ImageEffectBase).GetField("m_Material", BindingFlags.Instance | BindingFlags.NonPublic);
		Material[] materials = T("Main Camera").GetComponents<ImageEffectBase>().Select(e => (Material)material.GetValue(e)).ToArray();
		int before = materials[0].passes;
		TestGame.Do("wait 1");
		// Every material gains 30 passes in one second, one render per frame at 30 frames per
		// second.
		Assert.All(materials, m => Assert.Equal(before + 30, m.passes));
		// Materials follow the camera's component order: twirl, vortex, sepia.
		Assert.Equal(new[] { "Hidden/Twirl Effect", "Hidden/Vortex Effect", "Hidden/Sepia Tone Effect" }, materials.Select(m => m.shader.name));
		// The twirl angle is stored in radians. The vortex packs its center (0.5, 0.5) and radius
		// (0.4, 0.4) into one Vector4.
		Assert.Equal(50f * Mathf.Deg2Rad, (float)materials[0].values["_Angle"], 4);
		Vector4 vortex = (Vector4)materials[1].values["_CenterRadius"];
		Assert.Equal(new[] { 0.5f, 0.5f, 0.4f, 0.4f }, new[] { vortex.x, vortex.y, vortex.z, vortex.w });

		TestGame.Do("click EnemyGenertBlood.GenerateBlood");
		Assert.True(TestGame.Logged("Called for blood"));
	}
}
