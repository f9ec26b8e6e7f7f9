// The engine's part that a scene file holds: making objects, giving them their clips and wiring the
// scripts' fields, as the editor would.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	/// <summary>One object per space-separated name, under parent, each with the components given; the last one made.</summary>
	public static GameObject Make(string names, GameObject parent, params Type[] components)
	{
		GameObject go = null;
		foreach (string name in names.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			foreach (Type type in components) go.AddComponent(type);
		}
		return go;
	}

	public static GameObject Make(string names, params Type[] components) { return Make(names, null, components); }

	/// <summary>Gives the object clips of that length (looping when length is 0).</summary>
	public static void Clips(GameObject go, float length, params string[] names)
	{
		Animation animation = go.animation ?? go.AddComponent<Animation>();
		foreach (string name in names)
			animation.AddClip(new AnimationClip { name = name, length = length, wrapMode = length > 0 ? WrapMode.Once : WrapMode.Loop }, name);
	}

	/// <summary>
	/// Points every unset field of the script at the object of the same name, inside root first,
	/// then anywhere in the scene; a component field takes that object's component of its type.
	/// </summary>
	public static T Wire<T>(T script, GameObject root = null, params (string field, GameObject to)[] overrides) where T : Component
	{
		var given = new Dictionary<string, GameObject>();
		foreach (var (field, to) in overrides) given[field] = to;
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) is UnityEngine.Object set && set) continue;
			if (f.FieldType == typeof(AudioClip))
			{
				f.SetValue(script, new AudioClip { name = f.Name });
				continue;
			}
			GameObject go = given.TryGetValue(f.Name, out GameObject g) ? g : Find(f.Name, root);
			if (go == null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, go);
			else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(script, go.GetComponent(f.FieldType));
		}
		return script;
	}

	/// <summary>Wires every script in the scene, searching the whole scene.</summary>
	public static void WireAll(params (string field, GameObject to)[] overrides)
	{
		foreach (GameObject go in Engine.Objects)
			foreach (Component script in go.GetComponentsInChildren(typeof(MonoBehaviour)))
				if (script.gameObject == go) Wire(script, null, overrides);
	}

	/// <summary>The object of that name inside root, or else anywhere in the scene, active or not.</summary>
	public static GameObject Find(string name, GameObject root = null)
	{
		GameObject anywhere = null;
		foreach (GameObject go in Engine.Objects)
			if (go.name == name)
			{
				if (root == null || Under(go.transform, root.transform)) return go;
				anywhere = anywhere ?? go;
			}
		return anywhere;
	}

	static bool Under(Transform t, Transform root)
	{
		for (; t != null; t = t.parent)
			if (t == root) return true;
		return false;
	}
}
