using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program afresh and ends with no script having thrown.</summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest() { Engine.Reset(); }

	public void Dispose() { Assert.Empty(Engine.errors); }

	/// <summary>A tap on an object, as the engine passes it on.</summary>
	protected static void Tap(GameObject button) { button.SendMessage("OnMouseDown"); }

	/// <summary>
	/// Level 1 loaded with the settings the menu's first run stores; without spawning, the statics are
	/// set as the generator's Start would set them.
	/// </summary>
	protected static GameScene LoadGame(bool spawning = false)
	{
		foreach (var (key, value) in Program.Settings) PlayerPrefs.SetInt(key, value);
		(generator.zycie, generator.glownyspeed, generator.iluchodzi) = (100, 2, 0);
		Application.LoadLevel(1);
		return GameScene.Build(spawning);
	}

	/// <summary>An enemy spawned by the generator's own method, at a point, with the speed that picks its clip.</summary>
	protected static GameObject Spawn(GameScene scene, string kind, GameObject at, float faktspeed = 2)
	{
		scene.generator.miejsce = at;
		scene.generator.faktspeed = faktspeed;
		if (kind == "zombiak") scene.generator.nowy_zombi();
		if (kind == "demon") scene.generator.nowy_demon();
		if (kind == "kobita") scene.generator.nowy_kobita();
		return System.Linq.Enumerable.Last(Engine.Objects, go => go.name == kind + "(Clone)");
	}

	/// <summary>A bullet entering a hit zone, passed on to both, as the physics would.</summary>
	protected static void Hit(GameObject enemy, string part, GameObject bullet)
	{
		GameObject zone = Scene.Find(part, enemy);
		zone.SendMessage("OnTriggerEnter", bullet.collider);
		bullet.SendMessage("OnTriggerEnter", zone.collider);
	}

	/// <summary>The screen point at the centre of a GUITexture.</summary>
	protected static Vector2 At(GameObject gui)
	{
		return new Vector2(gui.transform.position.x * Screen.width, gui.transform.position.y * Screen.height);
	}

	/// <summary>Fingers that touch down for one frame, then lift.</summary>
	protected static void Touch(params Vector2[] fingers)
	{
		var touches = new UnityEngine.Touch[fingers.Length];
		for (int i = 0; i < fingers.Length; i++) touches[i] = new UnityEngine.Touch(i, fingers[i], TouchPhase.Began);
		Input.SetTouches(touches);
		Engine.Frame();
		Input.SetTouches();
	}

	protected static float Alpha(GameObject go) { return go.renderer.material.color.a; }
}
