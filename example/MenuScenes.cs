// The scene "MainMenu" (Canvas, SoundManager, LevelManager, analytics and ads) and the shared
// SoundManager and services objects that the other scenes place too.
using UnityEngine;

namespace Host
{
	public static class MenuScenes
	{
		public static void MainMenu()
		{
			Build.Canvas();
			SoundManagerObject();
			Build.Add<LevelManager>(Build.Obj("LevelManager"));
			Services();
		}

		/// <summary>The root object tagged "SoundManager" with its three AudioSources (on child objects) and blank clips.</summary>
		public static GameObject SoundManagerObject()
		{
			GameObject g = Build.Obj("SoundManager", null, "SoundManager");
			SoundManager s = g.AddComponent<SoundManager>();
			s.sound = Build.Add<AudioSource>(Build.Obj("sound", g.transform));
			s.music = Build.Add<AudioSource>(Build.Obj("music", g.transform));
			s.citymusic = Build.Add<AudioSource>(Build.Obj("citymusic", g.transform));
			s.music.clip = Build.Clip("menu music");
			s.citymusic.clip = Build.Clip("city ambience");
			s.buttonClip = Build.Clip("button");
			s.reloadClip = Build.Clip("reload");
			s.rogerthatClip = Build.Clip("roger that");
			s.screamingClip = Build.Clip("screaming");
			s.gameOverClip = Build.Clip("game over");
			s.gameCompletedClip = Build.Clip("game completed");
			return g;
		}

		/// <summary>The analytics and ads objects.</summary>
		public static void Services()
		{
			Build.Add<GoogleAnalyticsV4>(Build.Obj("GoogleAnalyticsV4"));
			Build.Add<GoogleMobileAdsImplement>(Build.Obj("GoogleMobileAdsImplement"));
		}

		public static void RegisterPrefabs() { StorePrefabs.Register(); MissionPrefabs.Register(); }
	}
}
