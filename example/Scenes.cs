// The scenes in build order and the prefabs, as Unity's editor files would hold them, built in code
// with the game's own classes (see MenuScenes.cs, LevelScene.cs, ShowcaseScenes.cs).
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		/// <summary>A new engine with every scene and prefab registered, and the first scene loaded.</summary>
		public static void Setup(string firstScene)
		{
			Engine.Reset();
			Engine.AddScene("MainMenu", MenuScenes.MainMenu);
			Engine.AddScene("city shooting final", LevelScene.Build);
			Engine.AddScene("Scene01", LevelScene.Build);
			Engine.AddScene("Scene02", ShowcaseScenes.Scene02);
			Engine.AddScene("Showcase", ShowcaseScenes.Showcase);
			MenuScenes.RegisterPrefabs();
			ShowcaseScenes.RegisterPrefabs();
			Engine.LoadScene(firstScene);
		}
	}
}
