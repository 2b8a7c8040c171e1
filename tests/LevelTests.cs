// What a player does in the level "city shooting final" (a test each), then the rules it rests on
// (cool-down by gun, damage needs, the once-only end of the clock, the weapon unlock levels),
// through the example's level scene and the handlers its buttons and keys call.
using System;
using System.Globalization;
using System.Linq;
using SWS;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// The full briefing line the Briefing text is expected to end on once the typing finishes.
	/// </summary>
	const string Line = "Target confirmed. Take the shot.";

	/// <summary>
	/// SelectedLevel is added after the caller's prefs, and the analytics hits and ad count are
	/// zeroed after the scene has started, so the counts the tests read cover only what happens
	/// from then on.
	/// </summary>
	static void Open(int level, params string[] prefs)
	{
		TestGame.Start("city shooting final", prefs.Concat(new[] { "SelectedLevel=" + level }).ToArray());
		GoogleAnalyticsV4.hits.Clear();
		Advertisement.showCount = 0;
	}
	/// <summary>Lets the brief finish typing, starts the mission and holds the look trigger.</summary>
	static void Begin() { TestGame.Do("wait 4.5", "click GunController.PopUpMenuCrossButton", "click GunController.istriggerpressed"); }
	/// <summary>
	/// Reloads the level list on each call and matches on the level's number name, so Data(3) is
	/// the level named 3.
	/// </summary>
	static Level Data(int level) { return levelcontainer.Load("Items").Levels.Find(l => l.name == level); }
	static GameObject Find(string name) { return TestGame.Find(name); }
	/// <summary>
	/// Uses activeInHierarchy, so an object under a hidden parent counts as not shown even when its
	/// own flag is on.
	/// </summary>
	static bool Shown(string name) { return Find(name).activeInHierarchy; }
	/// <summary>
	/// Invariant culture keeps a decimal point in the command text, e.g. 2.2 and not 2,2 under a
	/// comma locale.
	/// </summary>
	static string Say(float f) { return f.ToString(CultureInfo.InvariantCulture); }
	/// <summary>
	/// DeltaAngle from 0 brings eulerAngles.y from 0..360 into -180..180, so a view at 270 reads as
	/// -90.
	/// </summary>
	static float Yaw(Transform t) { return Mathf.DeltaAngle(0, t.eulerAngles.y); }
	static SoundManager Sounds { get { return TestGame.Get<SoundManager>(); } }
	static int Count(string clip) { return Sounds.sound.played.Count(c => c == clip); }
	static int Hits(string category) { return GoogleAnalyticsV4.hits.Count(h => h.GetEventCategory() == category); }
	static int GameOvers() { return Debug.messages.Count(m => m == "log: Game Over"); }
	/// <summary>
	/// Each clip played on the launcher's audio is counted as one shot.
	/// </summary>
	static int Shots { get { return TestGame.Get<BulletLauncher>().Audio.played.Count; } }

	/// <summary>Turns the view (mouse X moves the yaw 15 degrees a unit) so the crosshair is on that object.</summary>
	static void AimAt(string name)
	{
		// Worked case: on level 1 the view starts at yaw -90 and the enemy stands straight ahead
		// along z, so Atan2 gives 0, DeltaAngle(-90, 0) is 90 and the command becomes mouse 6 0;
		// pitch is left as it is.
		Transform eye = Camera.main.transform;
		Vector3 d = Find(name).GetComponent<Collider>().transform.position - eye.position;
		TestGame.Do("mouse " + Say(Mathf.DeltaAngle(Yaw(eye), (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg) / 15) + " 0");
	}
	static void WaitFor(Func<bool> done, float seconds)
	{
		// Runs at most 30 frames for each second asked, e.g. 1800 for 60, stopping as soon as done
		// holds; the assert after it fails the test if the limit ran out.
		for (int i = 0; i < seconds * 30 && !done(); i++) Engine.Frame();
		Assert.True(done());
	}
	/// <summary>Shoots the level's enemy and waits for the success pop-up to finish counting the coins.</summary>
	static void Kill(int level)
	{
		Begin();
		AimAt("Enemy" + level + "Body");
		TestGame.Do("key F");
		WaitFor(() => Shown("MissionSuccessfulPopUp"), 60);
		TestGame.Do("wait 0.1");
		// The Next button is expected to turn interactable only once the coin count ends, as the
		// reward test checks.
		WaitFor(() => TestGame.Get<CoinCounterScript>().NextButton_MissionSucccesful.interactable, 10);
	}
	static void FailByShootingABystander()
	{
		Begin();
		// innocent1 is one of the walkers; hitting it is expected to fail the mission at once,
		// unlike an onlooker.
		AimAt("innocent1");
		TestGame.Do("key F", "wait 0.1");
		Assert.True(Shown("MissionFailedPopUp"));
	}

	/// <summary>
	/// Level 3 is expected to show rain and level 4 not; both start the player at x = level × 1000
	/// facing yaw -90.
	/// </summary>
	[Theory]
	[InlineData(3, true)]
	[InlineData(4, false)]
	public void LevelStartPlacesThePlayerTypesTheBriefAndStartsTheClock(int level, bool rain)
	{
		Open(level);
		Level data = Data(level);
		GunController gc = TestGame.Get<GunController>();
		Assert.Equal(new Vector3(level * 1000, 0, 0), gc.transform.position);
		Assert.Equal(-90f, Yaw(gc.transform), 1);
		// minimumX, minimumY and maximumY are expected to be copied from the level, and maximumX
		// to be 90 above mLMaxX.
		Assert.Equal((data.mLMinX, data.mLMaxX + 90, data.mLMinY, data.mLMaxY), (gc.minimumX, gc.maximumX, gc.minimumY, gc.maximumY));
		string screen = TestGame.Do("show");
		Assert.Contains("Mainheading: \"" + data.objective + "\"", screen);
		Assert.Contains("LevelDescription: \"" + data.description + "\"", screen);
		Assert.Contains("StartMission: image start mission, button (disabled)", screen);
		Text line = Find("Briefing").GetComponent<Text>();
		// Before 4.5 s the brief is part-typed: a non-empty prefix of Line that is strictly
		// shorter than it.
		Assert.True(line.text.Length > 0 && line.text.Length < Line.Length && Line.StartsWith(line.text));
		TestGame.Do("wait 4.5");
		Assert.Equal(Line, line.text);
		Assert.True(Find("StartMission").GetComponent<Button>().interactable);
		Assert.Equal(rain, Shown("Rain"));
		Assert.False(Shown("PauseMenuPopUp"));
		Assert.Equal(data.description, Find("LevelName").GetComponent<Text>().text);

		TestGame.Do("click GunController.PopUpMenuCrossButton");
		// The test expects the clock to have lost exactly one deltaTime since the click; e.g. a
		// Time of 90 leaves 89.97 s, shown as 01 : 29.
		float left = data.Time - Time.deltaTime;
		Assert.Contains("Clock: \"" + Mathf.Floor(left / 60).ToString("00") + " : " + Mathf.Floor(left % 60).ToString("00") + "\"", TestGame.Do("show"));
	}

	/// <summary>
	/// Level 5's enemy is expected to stand idle with no path, while the others walk Path4 of their
	/// Level object.
	/// </summary>
	[Theory]
	[InlineData(1, false, 15)]
	[InlineData(5, true, 15)]
	[InlineData(2, false, 13)]
	public void StartingTheMissionShowsTheHudAndSetsTheCrowdTheEnemyAndTheCarsGoing(int level, bool standing, int crowd)
	{
		Open(level);
		AudienceController ac = TestGame.Get<AudienceController>();
		ac.MyAudience = ac.MyAudience.Take(crowd + 1).ToArray();
		TestGame.Do("wait 4.5", "click GunController.PopUpMenuCrossButton");
		Assert.True(!Shown("PopUpCanvas") && Shown("HUD") && Shown("Guns"));
		Assert.Equal(1, Count("roger that"));
		GameObject enemy = Find("Enemy" + level), walker = Find("innocent1"), car = Find("IceCreamTruck");
		Assert.Same(enemy, GameObject.FindGameObjectWithTag("Enemy"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.True(Vector3.Distance(new Vector3(level * 1000, 0, 60), enemy.transform.position) < 0.1f);
		Transform paths = Find("Level" + level).transform;
		Assert.Same(paths.Find("Path1").GetComponent<PathManager>(), walker.GetComponent<splineMove>().pathContainer);
		Assert.Equal(standing ? null : paths.Find("Path4").GetComponent<PathManager>(), enemy.GetComponent<splineMove>().pathContainer);
		Vector3 e0 = enemy.transform.position, w0 = walker.transform.position, c0 = car.transform.position;
		TestGame.Do("wait 2");
		// standing decides both checks: an idle enemy must not have moved in 2 s, and a walking
		// one must have.
		Assert.Equal(standing, enemy.transform.position == e0);
		Assert.Equal(standing ? "idle" : "walk", enemy.GetComponent<Animation>().playing);
		Assert.True(walker.transform.position.z > w0.z + 1);
		Assert.Equal("walk", walker.GetComponent<Animation>().playing);
		Assert.True(car.transform.position.x > c0.x + 3);
	}

	[Fact]
	public void MouseTurnsTheViewWithinTheLimitsOnlyWhileTheTriggerIsHeld()
	{
		Open(1);
		// This mouse 6 0 comes before the trigger is held and must leave the yaw at -90.
		TestGame.Do("wait 4.5", "click GunController.PopUpMenuCrossButton", "mouse 6 0");
		Transform view = TestGame.Get<GunController>().transform;
		Assert.Equal(-90f, Yaw(view), 1);
		Assert.DoesNotContain("crosshair:", TestGame.Do("show"));
		// Six units at 15 degrees each turn the view 90 degrees, from -90 to 0, onto Enemy1Body 59
		// m ahead.
		TestGame.Do("click GunController.istriggerpressed", "mouse 6 0");
		Assert.Equal(0f, Yaw(view), 1);
		Assert.Contains("crosshair: Enemy1Body (tag sphere, 59 m)", TestGame.Do("show"));
		// Twenty units would be 300 degrees; the view is expected to stop at yaw 90 and pitch -30,
		// so the limits clamp both axes.
		TestGame.Do("mouse 20 5");
		Assert.Equal(90f, Yaw(view), 1);
		Assert.Equal(-30f, Mathf.DeltaAngle(0, view.eulerAngles.x), 1);
		// With the trigger released, the last mouse 6 0 must not turn the view, which stays at yaw
		// -90 and level pitch.
		TestGame.Do("mouse -20 -2", "click GunController.istriggerrealeased", "mouse 6 0");
		Assert.Equal(-90f, Yaw(view), 1);
		Assert.Equal(0f, Mathf.DeltaAngle(0, view.eulerAngles.x), 1);
	}

	[Fact]
	public void ZoomShowsTheScopeReloadLeavesItAndSwitchStepsThroughTheGuns()
	{
		Open(1);
		Begin();
		MyGuns guns = TestGame.Get<MyGuns>();
		// The zoom slider is expected to run from a field of view of 4 to 60.
		Assert.Equal((4f, 60f), (guns.ZoomGameplaySlider.minValue, guns.ZoomGameplaySlider.maxValue));
		TestGame.Do("click ZoomSlider/Slider.set_value 56", "wait 0.1");
		Assert.True(Camera.main.fieldOfView == 56 && Shown("Crosshair") && !Shown("Scope"));
		// 56 keeps the plain crosshair, while 30 brings up the scope and the zoom flag and turns
		// the gun camera off.
		TestGame.Do("click ZoomSlider/Slider.set_value 30", "wait 0.1");
		Assert.True(Camera.main.fieldOfView == 30 && !Shown("Crosshair") && Shown("Scope") && GameRecord.isZoomed);
		Assert.False(guns.GunCamera.enabled);
		// R is expected to reset the zoom to 60, bring the crosshair and gun camera back and play
		// Reload Mag.
		TestGame.Do("key R", "wait 0.1");
		Assert.True(guns.ZoomGameplaySlider.value == 60 && Camera.main.fieldOfView == 60 && Shown("Crosshair") && !Shown("Scope"));
		Assert.True(guns.GunCamera.enabled);
		Assert.Equal("Reload Mag", guns.GetComponent<Animator>().state);

		// Switching while zoomed drops the scope; four more presses from gun 2 must come back to
		// gun 1, a cycle of five guns.
		TestGame.Do("click ZoomSlider/Slider.set_value 30", "wait 0.1", "click MyGuns.SwitchGun");
		Assert.True(Shown("Sniper") && !Shown("Pistol") && Shown("Crosshair") && !Shown("Scope"));
		Assert.Equal(2, GameRecord.SelectedGun);
		TestGame.Do("click MyGuns.SwitchGun", "click MyGuns.SwitchGun", "click MyGuns.SwitchGun", "click MyGuns.SwitchGun");
		Assert.True(Shown("Pistol") && !Shown("Bazuka"));
		Assert.Equal(1, GameRecord.SelectedGun);
	}

	[Fact]
	public void FiringScreamsOnceIn15SecondsSendsTheCrowdRunningAndPlaysTheGun()
	{
		Open(1);
		Begin();
		Animator gun = TestGame.Get<MyGuns>().GetComponent<Animator>();
		// Timeline: the first shot at 0 screams; the second, about 3.1 s later, falls inside the
		// 15 s and stays silent; the third, about 15.7 s after the first, screams again.
		TestGame.Do("key F", "wait 0.03");
		Assert.Equal(1, Shots);
		Assert.Equal(1, Count("screaming"));
		Assert.Equal("Fire", gun.state);
		TestGame.Do("wait 0.03");
		Assert.Equal("Reload", gun.state);
		// Walkers innocent1 to innocent9 are expected to run at 2.5, and the enemy at 2, once a
		// shot is fired.
		for (int i = 1; i < 10; i++)
		{
			GameObject walker = Find("innocent" + i);
			Assert.Equal(("run", 2.5f), (walker.GetComponent<Animation>().playing, walker.GetComponent<splineMove>().speed));
		}
		Assert.Equal(("run", 2f), (Find("Enemy1").GetComponent<Animation>().playing, Find("Enemy1").GetComponent<splineMove>().speed));

		TestGame.Do("wait 3", "key F", "wait 0.1");
		Assert.Equal(2, Shots);
		Assert.Equal(1, Count("screaming"));
		TestGame.Do("wait 12.5", "key F", "wait 0.1");
		Assert.Equal(3, Shots);
		Assert.Equal(2, Count("screaming"));
	}

	[Fact]
	public void HittingTheEnemyPlaysTheKillThenTheSuccessPopUpCountsTheReward()
	{
		Open(1, "CollectedCoins=100", "CalculatedXp=10");
		Begin();
		AimAt("Enemy1Body");
		TestGame.Do("key F", "wait 0.1");
		// A hit is expected to slow the game to 0.3, hide the HUD and the main camera, follow the
		// bullet instead and stop the enemy.
		Assert.Equal(0.3f, Time.timeScale);
		Assert.True(!Shown("HUD") && !Camera.main.enabled);
		Follow bullet = TestGame.Get<Follow>();
		Assert.True(bullet.BulletCamera.enabled);
		Assert.Equal(0f, Find("Enemy1").GetComponent<splineMove>().speed);
		Assert.Null(Find("Enemy1").GetComponent<Animation>().playing);

		// Blood is expected under Enemy1Body when the bullet lands, along with the death animation
		// and the camera's dietrue bool.
		WaitFor(() => Find("Blood(Clone)") != null, 40);
		Assert.Same(Find("Enemy1Body").transform, Find("Blood(Clone)").transform.parent);
		Assert.True(Find("FPSCamera").GetComponent<Animator>().GetBool("dietrue"));
		Assert.Equal("death", Find("Enemy1").GetComponent<Animation>().playing);
		WaitFor(() => Shown("MissionSuccessfulPopUp"), 15);
		TestGame.Do("wait 0.1");
		CoinCounterScript coins = TestGame.Get<CoinCounterScript>();
		// XP is expected to rise from 10 to 15.
		Assert.Equal(15, GameRecord.CalculatedXp);
		Assert.Equal(1, Advertisement.showCount);
		Assert.Equal(1, Hits("MissionComplete"));
		Assert.Equal(1, Count("game completed"));
		Assert.True(Camera.main.enabled);
		Assert.False(coins.NextButton_MissionSucccesful.interactable || coins.QuitButton_MissionSuccessful.interactable || coins.RetryButton_MissionSuccessful.interactable);

		WaitFor(() => coins.NextButton_MissionSucccesful.interactable, 10);
		Assert.True(coins.QuitButton_MissionSuccessful.interactable && coins.RetryButton_MissionSuccessful.interactable);
		// (reward + 2) / 3 in integer arithmetic rounds reward/3 up, so the coins grow by the
		// reward rounded up to a multiple of 3; a reward of 100 gives 102, making 202 coins.
		Assert.Equal(100 + 3 * ((Data(1).reward + 2) / 3), GameRecord.CollectedCoins);
		Assert.Equal(1, Hits("LevelStatus"));
		Assert.Contains("Coins: \"" + GameRecord.CollectedCoins + "\"", TestGame.Do("show"));
		// Finishing level 1 opens level 2 and unlocks no weapon.
		Assert.Equal(2, GameRecord.OpenedLevel);
		Assert.False(Shown("WeaponUnlocked"));
	}

	[Fact]
	public void ShootingAnOnlookerCostsXpAndShootingAWalkerFailsTheMission()
	{
		Open(1, "CalculatedXp=20");
		Begin();
		AimAt("Onlooker1");
		TestGame.Do("key F", "wait 0.1");
		// Hitting an onlooker costs 5 XP, from 20 to 15, without failing the mission.
		Assert.Equal(15, GameRecord.CalculatedXp);
		Assert.False(Shown("MissionFailedPopUp"));
		Assert.Equal(0, Count("game over"));

		// 2.2 s matches the cool-down that the cool-down test gives gun 1 and comes before the
		// second shot.
		TestGame.Do("wait 2.2");
		AimAt("innocent1");
		TestGame.Do("key F", "wait 0.1");
		string screen = TestGame.Do("show");
		Assert.Contains("Reason: \"YOU KILLED AN INNOCENT\"", screen);
		Assert.Contains("Caution: \"ENEMY IS ARMED AND RUNNING\"", screen);
		Assert.True(GameRecord.isPause && GameRecord.levelFailed);
		Assert.Equal(1, Hits("levelFailed"));
		Assert.Equal(1, Count("game over"));
		Assert.NotNull(Find("Smoke(Clone)"));
		// The failing shot takes no XP.
		Assert.Equal(15, GameRecord.CalculatedXp);
	}

	// The clock ends the mission once only.
	[Fact]
	public void TimeUpOpensTheFailedPopUpOnce()
	{
		Open(2);
		Begin();
		TestGame.Do("wait " + Say(Data(2).Time + 0.5f));
		string screen = TestGame.Do("show");
		Assert.Contains("Clock: \"00 : 00\"", screen);
		Assert.Contains("Reason: \"TIME IS UP\"", screen);
		// Each end-of-clock effect is expected exactly once: the sound, both analytics events and
		// the Game Over log.
		Assert.Equal((1, 1, 1, 1), (Count("game over"), Hits("LevelStatus"), Hits("levelFailed"), GameOvers()));

		// Pausing and resuming after the clock has run out must neither restart the clock nor
		// repeat those effects.
		TestGame.Do("click UIController.PauseButton", "click PauseMenuPopUp/CommanButtons.Btn_Resume", "wait 3");
		Assert.False(GameRecord.isPause);
		Assert.Contains("Clock: \"00 : 00\"", TestGame.Do("show"));
		Assert.Equal((1, 1, 1), (Hits("LevelStatus"), Hits("levelFailed"), GameOvers()));
	}

	[Fact]
	public void PauseStopsTheCrowdTheEnemyTheCarsAndTheClockAndResumeSetsThemGoing()
	{
		Open(1);
		Begin();
		TestGame.Do("wait 1", "click UIController.PauseButton");
		Assert.True(Shown("PauseMenuPopUp") && GameRecord.isPause);
		// Two walkers, the enemy and the cop car stand in for everything that moves.
		Transform[] movers = { Find("innocent1").transform, Find("innocent15").transform, Find("Enemy1").transform, Find("CopCar").transform };
		Vector3[] before = movers.Select(t => t.position).ToArray();
		string clock = Find("Clock").GetComponent<Text>().text;
		TestGame.Do("wait 3");
		Assert.Equal(before, movers.Select(t => t.position).ToArray());
		Assert.Equal(clock, Find("Clock").GetComponent<Text>().text);
		// Pause is expected to stop the walker's animation as well as its movement.
		Assert.Null(Find("innocent1").GetComponent<Animation>().playing);

		TestGame.Do("click CommanButtons.Btn_Resume", "wait 2");
		Assert.False(Shown("PauseMenuPopUp") || GameRecord.isPause);
		// After the resume, every one of them is expected to have moved and the walker to be
		// walking again.
		Assert.True(movers.Zip(before, (t, b) => t.position != b).All(moved => moved));
		Assert.NotEqual(clock, Find("Clock").GetComponent<Text>().text);
		Assert.Equal("walk", Find("innocent1").GetComponent<Animation>().playing);
	}

	// The pause pop-up's own buttons.
	[Fact]
	public void PausePopUpResumeHidesItRetryReloadsTheLevelAndQuitGoesToTheMenu()
	{
		Open(2);
		Begin();
		TestGame.Do("click UIController.PauseButton", "click PauseMenuPopUp.ResumeButtonPauseMenuPopUp");
		Assert.False(Shown("PauseMenuPopUp"));
		// Retry is expected to reload the same scene back at the brief, with SelectedLevel still
		// 2.
		TestGame.Do("click UIController.PauseButton", "click PauseMenuPopUp.RetryButtonPauseMenuPopUp");
		Assert.Equal("city shooting final", Application.loadedLevelName);
		Assert.True(Shown("PopUpCanvas") && !Shown("HUD"));
		Assert.Equal(2, GameRecord.SelectedLevel);

		Begin();
		TestGame.Do("click UIController.PauseButton");
		Assert.True(Sounds.music.isPlaying);
		// Called straight through the host so the music is checked before the wait lets the scene
		// change; Quit itself must stop it.
		Host.Commands.Click("PauseMenuPopUp.QuitButtonPauseMenuPopUp", null);
		Assert.False(Sounds.music.isPlaying);
		TestGame.Do("wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	// Next, after a kill.
	[Theory]
	[InlineData("CommanButtons.Btn_Next", 1)]
	[InlineData("BulletLauncher.NextButtonMissionSuccessFulPopUp", 0)]
	public void NextLoadsTheFollowingLevel(string handler, int completed)
	{
		Open(1);
		Kill(1);
		TestGame.Do("click " + handler, "wait 0.1");
		Assert.Equal(("city shooting final", 2, completed), (Application.loadedLevelName, GameRecord.SelectedLevel, GameRecord.NumberLevelCompleted));
		Assert.Contains("LevelDescription: \"" + Data(2).description + "\"", TestGame.Do("show"));
		Assert.Equal(new Vector3(2000, 0, 0), TestGame.Get<GunController>().transform.position);
	}

	// Replay, Retry and the Quit buttons.
	[Theory]
	[InlineData("CommanButtons.Btn_Replay", "city shooting final")]
	[InlineData("BulletLauncher.RetryLevelMissionFailedPopUP", "city shooting final")]
	[InlineData("CommanButtons.Btn_Quitmissionfailed", "MainMenu")]
	[InlineData("CommanButtons.MissionSuccessfull_Btn_Quit", "MainMenu")]
	[InlineData("CommanButtons.Btn_Quit", "MainMenu")]
	[InlineData("BulletLauncher.QuitButtonMissionFailedPopUp", "MainMenu")]
	[InlineData("BulletLauncher.QuitButtonMissionSuccesfulPopup", "MainMenu")]
	public void ReplayAndRetryReloadTheLevelAndQuitStopsTheMusicForTheMenu(string handler, string scene)
	{
		Open(3);
		// Each case starts from a mission failed on level 3, with the music playing.
		FailByShootingABystander();
		Assert.True(Sounds.music.isPlaying);
		Host.Commands.Click(handler, null);
		// Only the handlers bound for MainMenu are expected to stop the music at once.
		Assert.Equal(scene == "MainMenu", !Sounds.music.isPlaying);
		TestGame.Do("wait 0.1");
		Assert.Equal(scene, Application.loadedLevelName);
		if (scene == "MainMenu") return;
		Assert.Equal(3, GameRecord.SelectedLevel);
		Assert.True(Shown("PopUpCanvas") && !Shown("MissionFailedPopUp"));
		// A retry must also restore normal time speed.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void KeyPResetsProgressOnceTheMissionRuns()
	{
		Open(4, "CollectedCoins=900", "OpenedLevel=9");
		// During the brief, P must leave progress alone; once the mission runs, it resets the
		// coins, the opened level and the selected level.
		TestGame.Do("wait 1", "key P");
		Assert.Equal((900, 9), (GameRecord.CollectedCoins, GameRecord.OpenedLevel));
		Begin();
		TestGame.Do("key P");
		Assert.Equal((0, 1, 1), (GameRecord.CollectedCoins, GameRecord.OpenedLevel, GameRecord.SelectedLevel));
	}

	// Rule: the gun's cool-down holds a press until it has passed, and the gun reloads after its own clip.
	[Theory]
	[InlineData(1, 2.2f)]
	[InlineData(5, 0.5f)]
	public void APressDuringTheCoolDownFiresWhenItEnds(int gun, float coolDown)
	{
		Open(1, "equipedGun=" + gun, "weapon5ClipSize=2");
		Begin();
		Animator guns = TestGame.Get<MyGuns>().GetComponent<Animator>();
		// Gun 1 case: the second press, at 2.0 s, is held back, so nothing more has fired by 2.1
		// s, and the shot comes by 2.3 s once the 2.2 s cool-down ends.
		TestGame.Do("key F", "wait " + Say(coolDown - 0.2f), "key F", "wait 0.1");
		Assert.Equal(1, Shots);
		// weapon5ClipSize=2 lets gun 5 fire twice before Reload, while gun 1 is expected in Reload
		// right after one shot.
		Assert.Equal(gun == 1 ? "Reload" : "Fire", guns.state);
		TestGame.Do("wait 0.2");
		Assert.Equal(2, Shots);
		TestGame.Do("wait 1");
		Assert.Equal("Reload", guns.state);
	}

	// Rule: on levels 8, 13, 18, 23, 26 and 28 guns 1-4 hit only when Damage_1..4 all exceed the level's figure.
	[Theory]
	[InlineData(8, 18, 1)]
	[InlineData(13, 23, 2)]
	[InlineData(18, 23, 3)]
	[InlineData(23, 34, 4)]
	[InlineData(26, 44, 1)]
	[InlineData(28, 49, 2)]
	[InlineData(28, 49, 5)]
	public void OnTheDamageLevelsAHitNeedsAllFourDamagesAboveTheFigure(int level, float need, int gun)
	{
		string above = Say(need + 1);
		// Example, level 8: damages 19, 19, 19 and 18 against 18, so the fourth does not exceed
		// the figure; guns 1-4 miss while gun 5 still hits.
		Open(level, "equipedGun=" + gun, "damage_1=" + above, "damage_2=" + above, "damage_3=" + above, "damage_4=" + Say(need));
		Begin();
		AimAt("Enemy" + level + "Body");
		TestGame.Do("key F", "wait 0.1");
		Assert.Equal(1, Shots);
		// A hit shows as the HUD hidden and the game slowed to 0.3.
		Assert.Equal(gun == 5, !Shown("HUD") && Time.timeScale == 0.3f);
		if (gun == 5) return;
		// Set directly rather than through the prefs, which lifts all four damages above the
		// figure for the second shot.
		StoreRecord.Damage_4 = need + 1;
		TestGame.Do("wait 2.2");
		AimAt("Enemy" + level + "Body");
		TestGame.Do("key F", "wait 0.1");
		Assert.True(!Shown("HUD") && Time.timeScale == 0.3f);
	}

	// Rule: the weapon unlock levels, and the unlock pop-up's cross.
	[Theory]
	[InlineData(5, 1, 12, 2)]
	[InlineData(8, 5, 6, 2)]
	[InlineData(6, 1, 6, 1)]
	public void FinishingAnUnlockLevelUnlocksAWeaponWithItsPopUp(int level, int gun, int unlockLevel, int unlocked)
	{
		// No CollectedCoins pref is given, and the coins are expected to equal the level's reward
		// rounded up to a multiple of 3.
		Open(level, "OpenedLevel=" + level, "equipedGun=" + gun);
		Kill(level);
		Assert.Equal(level + 1, GameRecord.OpenedLevel);
		Assert.Equal(3 * ((Data(level).reward + 2) / 3), GameRecord.CollectedCoins);
		// Levels 5 and 8 are expected to unlock weapon 2 with its pop-up, while level 6 with gun 1
		// leaves UnlockedWeapon at 1 and shows no pop-up.
		Assert.Equal((unlockLevel, unlocked), (StoreRecord.WeaponUnLockLevel, StoreRecord.UnlockedWeapon));
		Assert.Equal(unlocked == 2, Shown("WeaponUnlocked"));
		if (unlocked == 1) return;
		Assert.Contains("UnlockedText: \"NEW WEAPON UNLOCKED\"", TestGame.Do("show"));
		// The cross must close the unlock pop-up.
		TestGame.Do("click CoinCounterScript.CrossButton_UnlockWeaponBg");
		Assert.False(Shown("WeaponUnlocked"));
	}
}
