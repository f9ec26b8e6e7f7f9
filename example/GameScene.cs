// The game scene (level 1) as the engine would load it: the objects it holds, the project's
// scripts on them and their fields wired. Positions are in the scene's units; the player stands at
// the origin looking along z.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the level-1 object tree in a fixed order. Scripts look up objects by name, so they are
/// added and wired after the player, HUD and results exist. The generator comes last, after the
/// enemy templates and respawn points.
/// </summary>
public sealed class GameScene
{
	/// <summary>
	/// Handles kept for Scripts and for the round driver; spust is the fire button that Round taps
	/// at its centre.
	/// </summary>
	public GameObject player, kamera, stop, spust, polereload, polezoom, joypole, pocisk;
	public generator generator;

	/// <summary>The three enemy templates, kept inactive: zombiak, kobita, demon.</summary>
	public readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();

	/// <summary>Builds the scene; without spawning the generator is left inactive, so nothing spawns by itself.</summary>
	public static GameScene Build(bool spawning = true)
	{
		var s = new GameScene();
		// Each of its three children gets an AudioSource, and the background one starts muted.
		GameObject opcjeObject = Scene.Make("opcje");
		Scene.Make("tlo sercebaza oddechbaza", opcjeObject, typeof(AudioSource));
		Scene.Find("tlo").audio.volume = 0;
		s.Player();
		s.Hud();
		s.Results();
		// Added only after the player, HUD and results objects exist, so the WireAll call in
		// Scripts can fill its fields by name.
		opcjeObject.AddComponent<opcje>();
		s.Scripts();
		s.Enemy("zombiak", typeof(zombiak_idzie), typeof(zombiak_boczny), typeof(zombiak_przedni), typeof(zombiak_wlewo), typeof(zombiak_wprawo),
			typeof(obrazenia), "ryk", 9, "zabity", 7, "atak1_audio", "przedramie",
			"zombi_biegnie zombi_biegnie2 zombi_atak1 zombi_atak2 zombi_stoi", "");
		s.Enemy("kobita", typeof(kobita_idzie), typeof(kobita_boczny), typeof(kobita_przedni), typeof(kobita_wlewo), typeof(kobita_wprawo),
			typeof(obrazenia_kobity), "kryk", 6, "zabita", 5, "atak1_audio", "reka",
			"kobita_chodzi kobita_idzie kobita_idzie2 kobita_idzie3 kobita_idzie4 kobita_skacze kobita_atak1 kobita_atak2 kobita_atak3 kobita_atak4 kobita_stoi",
			"kobita_chodzi_atak kobita_skacze_atak kobita_chodzi_stop");
		s.Enemy("demon", typeof(demon_idzie), typeof(demon_boczny), typeof(demon_przedni), typeof(demon_wlewo), typeof(demon_wprawo),
			typeof(obrazenia_demona), "dryk", 9, "zabito", 5, "atak1_audio atak2_audio", "reka",
			"demon_chodzi demon_biegnie demon_atak1 demon_atak2 demon_stoi", "");
		// Five respawn points on a circle of radius 500 around the player, at angles from -30 to
		// 90 degrees in 30-degree steps; respawn3 (angle 0) sits at (0, 0, 500), straight ahead.
		for (int i = 2; i <= 6; i++)
		{
			GameObject point = Scene.Make("respawn" + i);
			point.transform.position = Quaternion.Euler(0, i * 30 - 90, 0) * new Vector3(0, 0, 500);
			// Each point faces the origin, so an enemy placed there faces the player; the
			// templates' own pose, (0, 0, 500) turned 180 degrees, matches respawn3.
			point.transform.rotation = Quaternion.LookRotation(-point.transform.position);
		}
		GameObject spawner = Scene.Make("generator");
		// Frame only runs scripts whose object is active in the hierarchy, so an inactive
		// generator never starts or updates.
		if (!spawning) spawner.SetActive(false);
		// The override points the generator's celownik field at the results panel's accuracy icon
		// instead of the crosshair object that shares the name.
		s.generator = Scene.Wire(spawner.AddComponent<generator>(), null, ("celownik", Scene.Find("celnosc_ikona")));
		return s;
	}

	void Player()
	{
		player = Scene.Make("gracz");
		// This collider is what Round's Contacts hands to an enemy's front sensor as the player's
		// trigger.
		stop = Scene.Make("stop", player, typeof(Collider));
		stop.tag = "stop";
		Scene.Make("graczdlaskacze", player).transform.localPosition = new Vector3(0, 0, 20);
		GameObject bank = Scene.Make("kamerabank", player);
		Scene.Clips(bank, 0.3f, "kamera_ciepie");
		// Tagged MainCamera so Camera.main returns it; its rigidbody starts kinematic and without
		// gravity.
		kamera = Scene.Make("kamera", bank, typeof(Rigidbody), typeof(AudioSource), typeof(Camera));
		kamera.tag = "MainCamera";
		kamera.rigidbody.isKinematic = true;
		kamera.rigidbody.useGravity = false;
		Scene.Clips(Scene.Make("rekazpistoletembaza", kamera), 0.5f, "rekazpistoletem_schowaj_rel");
		GameObject arm = Scene.Make("rekazpistoletem", kamera);
		// A clip with length above 0 plays once for that many seconds; length 0 would loop.
		Scene.Clips(arm, 0.25f, "rekazpistoletem_odrzut", "rekazpistoletem_zoomuj", "rekazpistoletem_zoomuj_luz", "rekazpistoletem_oddal", "rekazpistoletem_luz", "rekazpistoletem_pokaz", "rekazpistoletem_schowaj");
		Scene.Clips(arm, 3.5f, "rekazpistoletem_reload", "rekazpistoletem_reload_last");
		GameObject gun = Scene.Make("klama", kamera, typeof(FMOD_StudioEventEmitter));
		Scene.Clips(gun, 0.2f, "gun_strzal", "gun_strzal_last");
		Scene.Clips(gun, 3.5f, "gun_reload", "gun_reload_last");
		Scene.Make("pusty reload_sound reload2_sound", kamera, typeof(FMOD_StudioEventEmitter));
		// A hidden bullet template; Round finds the fired bullets by the name pocisk(Clone).
		pocisk = Scene.Make("pocisk", kamera, typeof(Rigidbody), typeof(Collider));
		pocisk.SetActive(false);
		pocisk.tag = "pocisk";
		pocisk.rigidbody.isKinematic = true;
		// Blood and spark templates, inactive, each with one short play-once splash clip.
		foreach (var (template, clip, length) in new[] { ("krewbaza", "krew_prysk", 0.12f), ("iskrabaza", "iskra_prysk", 0.1f) })
		{
			GameObject splash = Scene.Make(template);
			Scene.Clips(splash, length, clip);
			splash.SetActive(false);
		}
	}

	void Hud()
	{
		GameObject buttons = Scene.Make("przyciski");
		Scene.Clips(buttons, 0.5f, "przyciski_pokaz", "przyciski_schowaj", "przyciski_schowaj_szybko", "przyciski_pokaz_szybko", "przyciski_pokaz_tutorial");
		// HitTest reads the centre from position and the size from localScale, as screen
		// fractions. So spust spans x 0.825 to 0.975 and y 0.125 to 0.375, and Round's tap at
		// (0.9, 0.25) of the screen lands on it.
		spust = Gui("spust", buttons, 0.9f, 0.25f, 0.15f, 0.25f);
		polereload = Gui("polereload", buttons, 0.9f, 0.6f, 0.15f, 0.2f);
		polezoom = Gui("polezoom", buttons, 0.75f, 0.25f, 0.1f, 0.2f);
		// joypole covers the whole left half of the screen: x from 0 to 0.5, y from 0 to 1.
		joypole = Gui("joypole", null, 0.25f, 0.5f, 0.5f, 1f);
		Gui("joystik", null, 0.25f, 0.5f, 0.1f, 0.1f).SetActive(false);
		Gui("joystik_obszar", null, 0.25f, 0.5f, 0.2f, 0.34f).SetActive(false);
		// Two textures at the same place; Gui returns only czaszka.
		Gui("reload czaszka", null, 0.5f, 0.9f, 0.05f, 0.05f);
		Scene.Make("strzaly_txt zyciepasek kills_licznik", typeof(GUIText));
		// Starting labels: 9 rounds and 100 health, the same 100 that Round starts from.
		Scene.Find("strzaly_txt").guiText.text = "9";
		Scene.Find("zyciepasek").guiText.text = "100";
		Scene.Make("headshot").SetActive(false);
		GameObject crosshair = Scene.Make("celownik");
		Scene.Make("celownik1 celownik2 celownik3 celownik4 celownik5 celownik6", crosshair, typeof(GUITexture));
		Scene.Clips(Scene.Make("przyciemnienie"), 1f, "przyciemnienie_start", "przyciemnienie_stop", "przyciemnienie_tutorial", "przyciemnienie_tutorial_kill");
		for (int i = 1; i <= 4; i++)
		{
			// Four left and four right blood overlays, each with a 2.2 s play-once clip; for
			// example, krewL1 plays krew1l.
			Scene.Clips(Scene.Make("krewL" + i), 2.2f, "krew" + i + "l");
			Scene.Clips(Scene.Make("krewR" + i), 2.2f, "krew" + i + "r");
		}
		Scene.Make("lewa", typeof(Collider), typeof(jest_polewej));
		Scene.Make("prawa", typeof(Collider), typeof(jest_poprawej));
		Scene.Make("reklama").SetActive(false);
		Scene.Make("fps", typeof(GUIText), typeof(test_fps));
		GameObject pause = Scene.Make("menu_pauza");
		Scene.Clips(pause, 0.5f, "pauza_pokaz", "pauza_ukryj");
		// The pause button hangs under the buttons, not under the menu, so hiding the menu leaves
		// it in place.
		Scene.Make("pauza", buttons, typeof(Collider), typeof(gra_menu));
		Scene.Make("wznow", pause, typeof(Collider), typeof(joy_menu_resume));
		Scene.Make("restart", pause, typeof(Collider), typeof(joy_menu_restart));
		Scene.Make("wyjdz", pause, typeof(Collider), typeof(joy_menu_main));
		// Deactivated only after its buttons are made, so they are inactive along with it.
		pause.SetActive(false);
	}

	/// <summary>The player's and the screen's scripts, added and wired once every object they name exists.</summary>
	void Scripts()
	{
		// WireAll then fills every unset public field in the scene by name. joystik_pole and gun
		// are given explicitly because no object bears those names.
		kamera.AddComponent<GyroCam>();
		pocisk.AddComponent<krew_pocisk>();
		joypole.AddComponent<joy_pole>();
		Scene.Find("joystik").AddComponent<joy_kamera>();
		polezoom.AddComponent<joy_zoom>();
		spust.AddComponent<fo>();
		polereload.AddComponent<joy_reload>();
		Scene.WireAll(("joystik_pole", joypole), ("gun", Scene.Find("klama")));
	}

	/// <summary>The results panel, its labels as generator looks them up by name, the record banners and the info panel.</summary>
	void Results()
	{
		GameObject panel = Scene.Make("wyniki");
		Scene.Clips(panel, 0.5f, "wyniki_pokaz", "wyniki_pokaz_szybko", "wyniki_schowaj_szybko", "wyniki_schowaj");
		foreach (string stat in new[] { "headshots", "torsoshots", "handshots", "legshots", "kills", "celnosc" })
			Scene.Make(stat + " " + stat + "_w " + stat + "_p", panel, typeof(GUIText));
		Scene.Make("total total_w tytul", panel, typeof(GUIText));
		Scene.Make("pot_glowa pot_tlow pot_rece pot_nogi celnosc_ikona", panel, typeof(GUITexture));
		Scene.Make("koniec_menu", panel, typeof(Collider), typeof(gra_koniec_menu));
		Scene.Make("koniec_restart", panel, typeof(Collider), typeof(gra_koniec_restart));
		// Hidden only after its children exist, so they stay inactive until the panel is shown.
		panel.SetActive(false);
		foreach (string banner in new[] { "rekord_info_kills", "rekord_info_pkt", "rekord_info_duble" })
			Scene.Make(banner).SetActive(false);
		GameObject info = Scene.Make("info");
		Scene.Clips(info, 1f, "info_poka", "info_ukryj");
		info.SetActive(false);
	}

	/// <summary>A GUITexture centred at (x, y), sized w by h, in fractions of the screen.</summary>
	static GameObject Gui(string names, GameObject parent, float x, float y, float w, float h)
	{
		GameObject go = null;
		// Each space-separated name gets its own texture with the same placement; only the last
		// one is returned.
		foreach (string name in names.Split(' '))
		{
			go = Scene.Make(name, parent, typeof(GUITexture));
			go.transform.position = new Vector3(x, y, 0);
			go.transform.localScale = new Vector3(w, h, 1);
		}
		return go;
	}

	/// <summary>
	/// An enemy template: its walker and clips on the body, the skin, the side steering script on the
	/// rear sensor, the front and two side sensors, the sound emitters and the hit zones.
	/// </summary>
	void Enemy(string name, Type walker, Type side, Type front, Type left, Type right, Type hitZone,
		string roar, int roars, string death, int deaths, string attacks, string arm, string walks, string attackClips)
	{
		// Deactivated at once, so the scripts added below never run on the template itself.
		GameObject body = new GameObject(name);
		body.SetActive(false);
		// Same pose as respawn3: 500 units ahead, turned to face the origin.
		body.transform.position = new Vector3(0, 0, 500);
		body.transform.rotation = Quaternion.Euler(0, 180, 0);
		templates[name] = body;
		body.AddComponent<Rigidbody>().isKinematic = true;
		// Walk clips get length 0 and so loop; attack clips play once over 1 s, and only kobita
		// has any.
		Scene.Clips(body, 0, walks.Split(' '));
		if (attackClips != "") Scene.Clips(body, 1f, attackClips.Split(' '));
		Scene.Make("skora", body, typeof(Renderer));
		// For example, zombiak gets emitters ryk1 to ryk9 and zabity1 to zabity7.
		for (int i = 1; i <= roars; i++) Scene.Make(roar + i, body, typeof(FMOD_StudioEventEmitter));
		for (int i = 1; i <= deaths; i++) Scene.Make(death + i, body, typeof(FMOD_StudioEventEmitter));
		Scene.Make(attacks + " oddech", body, typeof(FMOD_StudioEventEmitter));
		Scene.Make("wykrywacztylny", body, typeof(Collider), side);
		// Front sensor 2 units ahead; Round starts an attack once it is within 60 of the player's
		// stop object.
		Scene.Make("wykrywaczprzedni", body, typeof(Collider), front).transform.localPosition = new Vector3(0, 0, 2);
		Scene.Make("wykrywaczlewy", body, typeof(Collider), left);
		Scene.Make("wykrywaczprawy", body, typeof(Collider), right);
		// Eleven hit zones; arm names the arm pair, for example reka_L and reka_R for kobita.
		foreach (string zone in ("glowa klata brzuch bipol_L bipol_R " + arm + "_L " + arm + "_R udo_L udo_R lyda_L lyda_R").Split(' '))
		{
			GameObject part = Scene.Make(zone, body, typeof(Rigidbody), typeof(Collider), hitZone);
			part.rigidbody.isKinematic = true;
			part.collider.isTrigger = true;
			// Thigh and calf zones are tagged as legs, and zones starting with the arm name as
			// arms. The rest (head, chest, belly, bipol) are tagged zombie. For example, udo_L
			// becomes zombie_nogi and reka_R becomes zombie_rece.
			part.tag = zone.StartsWith("udo") || zone.StartsWith("lyda") ? "zombie_nogi" : zone.StartsWith(arm) ? "zombie_rece" : "zombie";
		}
		body.AddComponent(walker);
		// Overrides shared by every script of this enemy. zombiak and cialo point at the body, and
		// kills at the HUD kill counter. ryk1 to ryk N point at this enemy's own roar emitters,
		// whatever prefix it uses, for example kryk1 for kobita.
		var overrides = new List<(string, GameObject)> { ("zombiak", body), ("cialo", body), ("kills", Scene.Find("kills_licznik")) };
		for (int i = 1; i <= roars; i++) overrides.Add(("ryk" + i, Scene.Find(roar + i, body)));
		foreach (Component c in body.GetComponentsInChildren(typeof(MonoBehaviour)))
		{
			// Hit-zone scripts get the oddech emitter as zombiak instead of the body; the entry is
			// then put back so the next script gets the body again.
			if (c.GetType() == hitZone) overrides[0] = ("zombiak", Scene.Find("oddech", body));
			// With body as root, name lookups prefer this template's children, since all three
			// templates share child names such as skora and glowa.
			Scene.Wire(c, body, overrides.ToArray());
			overrides[0] = ("zombiak", body);
		}
	}
}
