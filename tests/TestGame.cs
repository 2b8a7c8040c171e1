// Test helper: starts the game as the start does (a fresh engine, the example's scenes and prefabs),
// on a fresh PlayerPrefs file, and with the scripts' static state as a new program has it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
	static Dictionary<FieldInfo, object> initialStatics;

	/// <summary>Starts at the scene with the given saved progress ("key=value" lines).</summary>
	public static void Start(string scene = "MainMenu", params string[] prefs)
	{
		string file = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid().ToString("N") + ".txt");
		File.WriteAllLines(file, prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		ResetStatics();
		Debug.echo = false;
		Scenes.Setup(scene);
		Engine.Frame();
	}

	/// <summary>Runs the start's commands in order; returns what they printed.</summary>
	public static string Do(params string[] commands)
	{
		return string.Join("\n", commands.Select(Commands.Run));
	}

	public static T Get<T>(string objectName = null) where T : Component
	{
		return Engine.Live().Where(g => g.activeInHierarchy && (objectName == null || g.name == objectName))
			.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }

	/// <summary>Places a menu prefab the way its callers do: Resources.Load, Instantiate, under "Canvas".</summary>
	public static GameObject Place(string prefab)
	{
		GameObject g = UnityEngine.Object.Instantiate(Resources.Load(prefab), Vector3.zero, Quaternion.identity) as GameObject;
		g.transform.parent = GameObject.Find("Canvas").transform;
		Engine.Frame();
		return g;
	}

	public static bool Logged(string text) { return Debug.messages.Any(m => m.Contains(text)); }

	static void ResetStatics()
	{
		Type[] types = typeof(GameRecord).Assembly.GetTypes();
		if (initialStatics == null)
		{
			foreach (Type t in types) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			initialStatics = new Dictionary<FieldInfo, object>();
			foreach (Type t in types)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly && !t.IsGenericTypeDefinition)
						initialStatics[f] = f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> kv in initialStatics)
			kv.Key.SetValue(null, kv.Value is Array a ? a.Clone() : kv.Value);
	}
}
