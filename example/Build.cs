// Small builders for the scenes and prefabs: an object, a UI element, a prefab asset.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class Build
	{
		public static GameObject Obj(string name, Transform parent = null, string tag = null)
		{
			GameObject g = new GameObject(name);
			if (tag != null) g.tag = tag;
			if (parent != null) g.transform.SetParent(parent, false);
			return g;
		}
		public static GameObject Obj(string name, Transform parent, Vector3 position)
		{
			GameObject g = Obj(name, parent);
			g.transform.position = position;
			return g;
		}
		public static GameObject Ui(string name, Transform parent = null)
		{
			GameObject g = new GameObject(name, typeof(RectTransform));
			if (parent != null) g.transform.SetParent(parent, false);
			return g;
		}
		public static T Add<T>(GameObject g) where T : Component { return g.AddComponent<T>(); }
		public static T Add<T>(string name, Transform parent) where T : Component { return Ui(name, parent).AddComponent<T>(); }
		public static Text Text(string name, Transform parent, string text = "")
		{
			Text t = Add<Text>(name, parent);
			t.text = text;
			return t;
		}
		public static Button Button(string name, Transform parent, string sprite = null)
		{
			GameObject g = Ui(name, parent);
			Image i = g.AddComponent<Image>();
			if (sprite != null) i.sprite = Sprite(sprite);
			Button b = g.AddComponent<Button>();
			b.image = i;
			return b;
		}
		public static Image Image(string name, Transform parent, string sprite = null)
		{
			Image i = Add<Image>(name, parent);
			i.sprite = Sprite(sprite ?? name);
			return i;
		}
		public static Slider Slider(string name, Transform parent, float min, float max, float value)
		{
			Slider s = Add<Slider>(name, parent);
			s.minValue = min; s.maxValue = max; s.value = value;
			return s;
		}
		/// <summary>A blank placeholder sprite that only has a name.</summary>
		public static Sprite Sprite(string name) { return new Sprite(name); }
		public static AudioClip Clip(string name) { return new AudioClip { name = name }; }
		/// <summary>A prefab: built as an asset (in no scene) and, when named, served by Resources.Load(name).</summary>
		public static GameObject Prefab(string name, Func<GameObject> build)
		{
			GameObject p = Engine.Asset(build);
			if (name != null) Resources.Register(name, p);
			return p;
		}
		/// <summary>Sets a field as the editor does, a serialized private one too.</summary>
		public static void Set(object o, string field, object value)
		{
			o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, value);
		}
		/// <summary>The object named "Canvas" that menus are placed under.</summary>
		public static GameObject Canvas() { return Ui("Canvas"); }
	}
}
