// The start: loads the game scene as the engine would and plays one round, printing what happens.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>What the menu's first run stores before the game scene is ever loaded.</summary>
	public static readonly (string key, int value)[] Settings =
		{ ("czyvibra", 1), ("celownik", 2), ("celownikz", 5), ("grafa", 4), ("camspeed", 7), ("czykrew", 1), ("audio_tlo", 8), ("niepierwszy", 1) };

	public static void Main()
	{
		Engine.Reset();
		UnityEngine.Random.seed = 7;
		foreach (var (key, value) in Settings) PlayerPrefs.SetInt(key, value);
		Application.LoadLevel(1);
		new Round(GameScene.Build()).Play();
	}
}

/// <summary>
/// The engine's part in a round: frames at 60 a second, taps on the fire button, each bullet passed
/// to a living enemy's hit zone, and an enemy's front sensor passed the player's "stop" trigger once
/// it is near.
/// </summary>
public sealed class Round
{
	readonly GameScene scene;
	readonly string[] shots = { "glowa", "klata", "bipol_L", "udo_L" };
	readonly HashSet<GameObject> seen = new HashSet<GameObject>(), attacking = new HashSet<GameObject>();
	int shot, kills, health = 100;
	float nextShot;
	bool dead, over, info;

	public Round(GameScene scene) { this.scene = scene; }

	static void Say(string what) { Console.WriteLine("[" + Time.time.ToString("00.00") + " s] " + what); }

	public void Play()
	{
		float overAt = 0;
		while (Time.time < 60)
		{
			Engine.Frame(1 / 60f);
			Watch();
			Contacts();
			Shoot();
			if (!over && scene.generator.koniecgry) { over = true; overAt = Time.time; Say("game over: the results count up"); }
			if (over && (Scene.Find("total_w").guiText.text == Mathf.Floor(opcje.total).ToString() && opcje.total > 0 || Time.time > overAt + 30)) break;
		}
		Engine.Run(1);
		foreach (string label in new[] { "headshots_w", "torsoshots_w", "handshots_w", "legshots_w", "kills_w", "celnosc_w", "total_w" })
			Say("summary " + label + ": " + Scene.Find(label).guiText.text);
		foreach (string banner in new[] { "rekord_info_duble", "rekord_info_kills", "rekord_info_pkt" })
			if (Scene.Find(banner).activeSelf) Say("banner " + banner);
		foreach (string key in new[] { "kills_kills", "kills_total", "pkt_kills", "pkt_total", "pkt_celnosc", "total" })
			Say("saved " + key + " = " + PlayerPrefs.GetInt(key));
	}

	IEnumerable<GameObject> Enemies()
	{
		return Engine.Objects.Where(go => go.name.EndsWith("(Clone)") && scene.templates.ContainsKey(go.name.Replace("(Clone)", "")));
	}

	static bool Alive(GameObject enemy) { return enemy.rigidbody.isKinematic; }

	void Watch()
	{
		foreach (GameObject enemy in Enemies().Where(seen.Add))
		{
			string clip = enemy.animation.clip == null ? "" : new[] { "zombi_biegnie", "zombi_biegnie2", "demon_chodzi", "demon_biegnie", "kobita_chodzi", "kobita_idzie", "kobita_idzie2", "kobita_idzie3", "kobita_idzie4", "kobita_skacze" }.FirstOrDefault(enemy.animation.IsPlaying);
			Say("spawn " + enemy.name + " at " + enemy.transform.position + " playing " + clip + " x" + enemy.animation[clip].speed.ToString("0.00")
				+ " (speed " + generator.glownyspeed.ToString("0.000") + ", interval " + scene.generator.czas.ToString("0.000") + " s, " + generator.iluchodzi + " walking)");
		}
		if (opcje.zabitych != kills)
		{
			kills = opcje.zabitych;
			Say("kill " + kills + ": head " + opcje.headshot + ", torso " + opcje.torsoshot + ", hand " + opcje.handshot + ", leg " + opcje.legshot + "; kills label " + Scene.Find("kills_licznik").guiText.text);
		}
		if (generator.zycie != health)
		{
			health = generator.zycie;
			Say("health " + health + " (label " + Scene.Find("zyciepasek").guiText.text + ")");
		}
		if (!info && Scene.Find("info").activeSelf)
		{
			info = true;
			Say("the share info panel shows (first game over)");
		}
		if (!dead && opcje.uderzyl)
		{
			dead = true;
			Say("the player is dead: the camera falls with gravity, " + scene.kamera.audio.oneShots.Count + " death cry, umarl = " + PlayerPrefs.GetInt("umarl"));
		}
	}

	/// <summary>The physics' part: a front sensor near the player enters the player's "stop" trigger.</summary>
	void Contacts()
	{
		foreach (GameObject enemy in Enemies().Where(Alive))
		{
			GameObject front = Scene.Find("wykrywaczprzedni", enemy);
			if (front.activeSelf && Vector3.Distance(front.transform.position, scene.stop.transform.position) < 60 && attacking.Add(enemy))
			{
				Say(enemy.name + " reaches the player and attacks");
				front.SendMessage("OnTriggerEnter", scene.stop.collider);
			}
		}
	}

	/// <summary>The device's part: a tap on the fire button when an enemy is in range, and the bullet's contact.</summary>
	void Shoot()
	{
		if (shot >= shots.Length || dead || Time.time < nextShot) return;
		GameObject target = Enemies().Where(Alive).Where(e => !attacking.Contains(e))
			.FirstOrDefault(e => Vector3.Distance(e.transform.position, scene.player.transform.position) < 350);
		if (target == null) return;
		Vector2 button = new Vector2(0.9f * Screen.width, 0.25f * Screen.height);
		Input.SetTouches(new Touch(0, button, TouchPhase.Began));
		Engine.Frame(1 / 60f);
		Input.SetTouches(new Touch(0, button, TouchPhase.Ended));
		GameObject bullet = Engine.Objects.Last(go => go.name == "pocisk(Clone)");
		string part = shots[shot++];
		nextShot = Time.time + 0.5f;
		Say("shot " + opcje.strzalow + ": " + fo.strzaly + " rounds left (label " + Scene.Find("strzaly_txt").guiText.text + "), into " + target.name + "'s " + part);
		GameObject zone = Scene.Find(part, target);
		zone.SendMessage("OnTriggerEnter", bullet.collider);
		bullet.SendMessage("OnTriggerEnter", zone.collider);
	}
}
