// Helpers the scene builders share: objects by name under a parent, components with their fields set.
using System;
using System.Reflection;
using UnityEngine;

public static class SceneKit
{
	/// <summary>A new object under parent (or at the root), at local position x, y, z.</summary>
	public static GameObject Obj(string name, GameObject parent, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A new inactive object (SetActive(false)) under parent.</summary>
	public static GameObject Hidden(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent);
		go.SetActive(false);
		return go;
	}

	/// <summary>Adds a component and sets its fields in one step.</summary>
	public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		if (set != null) set(c);
		return c;
	}

	public static UILabel Label(string name, GameObject parent, string text = "")
	{
		return Add<UILabel>(Obj(name, parent), l => l.text = text);
	}

	public static UISprite Sprite(string name, GameObject parent, string spriteName = "")
	{
		return Add<UISprite>(Obj(name, parent), s => s.spriteName = spriteName);
	}

	public static Animator Anim(string name, GameObject parent)
	{
		return Add<Animator>(Obj(name, parent));
	}

	public static AudioSource Sound(string name, GameObject parent)
	{
		return Add<AudioSource>(Obj(name, parent));
	}

	/// <summary>Sets a serialized field, private ones too, as the scene file does.</summary>
	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(target, value);
	}

	/// <summary>The "multi-touch check" blocker: an object whose BoxCollider starts disabled.</summary>
	public static GameObject Blocker(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent);
		Add<BoxCollider>(go, b => b.enabled = false);
		return go;
	}
}
