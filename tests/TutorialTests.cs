/*
 * Runs the intro scene and the level-3 tutorial: the intro's vibration and skip, the settings
 * object applied at tutorial start, standing tutorial zombies and their hit counting, the kill
 * hint, the timed tutorial ending, and the visibility-triggered cue and target. BuildTutorial and
 * StandingZombie make the objects that the components look up, and they must run before the engine
 * advances. Tutorial stats are read from intro_opcje, apart from opcje, which the tests check is
 * left alone.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The intro scene and level 3, the tutorial.</summary>
public class TutorialTests : EngineTest
{
	[Fact]
	public void TheIntroVibratesThenLoadsTheTutorialTenSecondsLater()
	{
		Scene.Make("intro", typeof(intro_wibruj));
		// The single vibration comes between 62.5 and 62.8 seconds. Level 3 loads between 72.4 and
		// 72.8 seconds.
		Engine.Run(62.5f, 0.1f);
		Assert.Equal(0, Handheld.vibrations);
		Engine.Run(0.3f, 0.1f);
		Assert.Equal(1, Handheld.vibrations);
		Engine.Run(9.6f, 0.1f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.4f, 0.1f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void SkipHidesItsButtonAndLoadsTheTutorialAfterTwoSeconds()
	{
		GameObject skip = Scene.Make("skip", typeof(skip_intro));
		Scene.Wire(skip.GetComponent<skip_intro>());
		// The skip tap collapses its button to scale 0 at once. Level 3 loads between 1.9 and 2.1
		// seconds.
		Tap(skip);
		Assert.Equal(0, skip.transform.localScale.x);
		Engine.Run(1.9f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(3, Application.loadedLevel);
	}

	/// <summary>The tutorial's settings object and what it plays on; its Awake runs as it is added.</summary>
	static void BuildTutorial()
	{
		// The level is set to 3 first, and the settings object is made after the objects it plays
		// on, because its Awake runs the moment it is added.
		Application.LoadLevel(3);
		Scene.Make("tlo sercebaza oddechbaza", typeof(AudioSource));
		Scene.Find("tlo").audio.volume = 0;
		Scene.Clips(Scene.Make("kamerabank"), 1, "kamera_tutorial");
		Scene.Clips(Scene.Make("rekazpistoletem"), 0.5f, "rekazpistoletem_pokaz", "rekazpistoletem_luz");
		Scene.Clips(Scene.Make("przyciemnienie"), 1, "przyciemnienie_tutorial", "przyciemnienie_stop");
		Scene.Clips(Scene.Make("przyciski"), 0.5f, "przyciski_pokaz_tutorial", "przyciski_schowaj");
		Scene.Make("joypole celownik");
		Scene.Make("celownik1 celownik2 celownik3 celownik4 celownik5 celownik6", Scene.Find("celownik"), typeof(GUITexture));
		Scene.Wire(Scene.Make("opcje", typeof(intro_opcje)).GetComponent<intro_opcje>());
		Scene.Make("spust", typeof(fo));
	}

	[Fact]
	public void TheTutorialStartAppliesTheSavedSettings()
	{
		// Saved settings for the start-up check. For example, celownik 3 must leave only celownik3
		// active, and czykrew 0 must turn blood off.
		foreach (var (key, value) in new[] { ("grafa", 2), ("czygyro", 1), ("czyvibra", 1), ("czykrew", 0), ("celownik", 3), ("celownikz", 7), ("audio_tlo", 5) })
			PlayerPrefs.SetInt(key, value);
		// Stale values that the tutorial start must clear: the exit flag and the kill and headshot
		// counts.
		gra_koniec_menu.wychodzi = true;
		intro_opcje.zabitych = intro_opcje.headshot = 5;
		BuildTutorial();
		// grafa 2 is expected to give quality level 1.
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.False(gra_koniec_menu.wychodzi);
		Engine.Frame();
		foreach (var (name, clip) in new[] { ("kamerabank", "kamera_tutorial"), ("przyciemnienie", "przyciemnienie_tutorial"), ("przyciski", "przyciski_pokaz_tutorial"), ("rekazpistoletem", "rekazpistoletem_pokaz") })
			Assert.True(Scene.Find(name).animation.IsPlaying(clip), clip);
		Assert.Equal((0, 0), (intro_opcje.zabitych, intro_opcje.headshot));
		Assert.False(Scene.Find("joypole").activeSelf);
		Assert.True(intro_opcje.czywibra && !intro_opcje.czykrew);
		Assert.Equal(new[] { 3 }, Enumerable.Range(1, 6).Where(i => Scene.Find("celownik" + i).activeSelf));
		// A celownikz of 7 is expected to give a crosshair height of 1.2, and the gun starts with
		// 3 rounds.
		Assert.Equal(1.2f, Scene.Find("celownik").transform.localScale.y);
		Assert.Equal(3, fo.strzaly);
		AudioSource music = Scene.Find("tlo").audio;
		Engine.Run(6);
		// With audio_tlo at 5, the music fades up to about 0.05 over six seconds. Setting the exit
		// flag then freezes the volume.
		Assert.Equal(0.05f, music.volume, 2);
		gra_koniec_menu.wychodzi = true;
		Engine.Run(0.2f);
		float stopped = music.volume;
		Engine.Run(10);
		Assert.Equal(stopped, music.volume);
	}

	/// <summary>A standing tutorial zombie with its emitters and hit zones, and the screen parts they use.</summary>
	static GameObject StandingZombie(string name)
	{
		// The shared screen parts and the bullet are made once, so a second zombie reuses them.
		if (Scene.Find("pocisk") == null)
		{
			Scene.Make("pocisk", typeof(Collider)).tag = "pocisk";
			Scene.Make("kills_licznik", typeof(GUIText));
			Scene.Make("czaszka", typeof(GUITexture));
			Scene.Make("headshot").SetActive(false);
		}
		GameObject body = Scene.Make(name, typeof(Rigidbody), typeof(Animation));
		body.rigidbody.isKinematic = true;
		Scene.Make("skora", body, typeof(Renderer));
		Scene.Make("ryk1 ryk2 ryk3 ryk4 ryk5 ryk6 ryk7 ryk8 ryk9 zabity1 zabity2 zabity3 zabity4 zabity5 zabity6 zabity7 atak1_audio oddech", body, typeof(FMOD_StudioEventEmitter));
		Scene.Make("wykrywaczlewy wykrywaczprawy wykrywacztylny wykrywaczprzedni", body);
		// Three hit zones: head, chest and left forearm. Each is kinematic until hit and is wired
		// to the body, its oddech emitter and the kill counter.
		Scene.Make("glowa klata przedramie_L", body, typeof(Rigidbody), typeof(Collider), typeof(obrazenia_tuto));
		Scene.Wire(body.AddComponent<zombiak_idzie_tuto>(), body);
		foreach (Component zone in body.GetComponentsInChildren(typeof(obrazenia_tuto)))
		{
			zone.rigidbody.isKinematic = true;
			Scene.Wire(zone, body, ("cialo", body), ("zombiak", Scene.Find("oddech", body)), ("kills", Scene.Find("kills_licznik")));
		}
		return body;
	}

	static bool Roaring(GameObject body)
	{
		// True if any of the nine roar emitters is playing.
		return Enumerable.Range(1, 9).Any(i => Scene.Find("ryk" + i, body).GetComponent<FMOD_StudioEventEmitter>().isPlaying);
	}

	[Fact]
	public void TheStandingZombieRoarsUntilItIsHit()
	{
		// A fixed seed makes the roar timing repeatable: silent for 19.9 seconds, then a roar
		// within the next 30.
		UnityEngine.Random.seed = 5;
		GameObject body = StandingZombie("zombiak_tuto");
		Engine.Run(19.9f, 0.1f);
		Assert.False(Roaring(body));
		Engine.Run(30, 0.1f);
		Assert.True(Roaring(body));
		// A hit silences the roars for good, even with the body visible for 100 seconds
		// afterwards.
		Hit(body, "klata", Scene.Find("pocisk"));
		Assert.False(Roaring(body));
		Scene.Find("skora", body).renderer.isVisible = true;
		Engine.Run(100, 0.1f);
		Assert.False(Roaring(body));
	}

	[Fact]
	public void TutorialHitsCountInTheTutorialsOwnStats()
	{
		intro_opcje.zabitych = intro_opcje.headshot = intro_opcje.handshot = intro_opcje.torsoshot = 0;
		intro_opcje.trafiono = 0;
		// The main game's kill count is set to 7 to show that tutorial kills leave it at 7.
		opcje.zabitych = 7;
		GameObject first = StandingZombie("pierwszy"), second = StandingZombie("drugi");
		Engine.Frame();
		Scene.Find("skora", first).renderer.isVisible = true;
		GameObject bullet = Scene.Find("pocisk");
		Hit(first, "glowa", bullet);
		Hit(second, "przedramie_L", bullet);
		// The first body's second hit counts nothing, so there are 2 kills from 2 hits with no
		// torso hit.
		Hit(first, "klata", bullet);
		Assert.Equal((2, 1, 1, 0, 2f), (intro_opcje.zabitych, intro_opcje.headshot, intro_opcje.handshot, intro_opcje.torsoshot, intro_opcje.trafiono));
		Assert.Equal(7, opcje.zabitych);
		Assert.Equal("2", Scene.Find("kills_licznik").guiText.text);
		Assert.True(Scene.Find("headshot").activeSelf);
		Assert.All(first.GetComponentsInChildren(typeof(Rigidbody)), rb => Assert.False(((Rigidbody)rb).isKinematic));
		Engine.Run(1.1f);
		Assert.False(Scene.Find("headshot").activeSelf);
		// The unseen second body is gone by 1.1 seconds. The visible first body stays until 0.6
		// seconds after it is hidden.
		Assert.True(first && !second);
		Scene.Find("skora", first).renderer.isVisible = false;
		Engine.Run(0.6f);
		Assert.False(first);
	}

	[Fact]
	public void TheKillHintShowsAt66SecondsWithFewerThanFourKills()
	{
		// 3 kills should bring up the hint between 65.9 and 66.1 seconds, and 4 kills should not.
		// Each pass starts from a reset engine.
		foreach (int kills in new[] { 3, 4 })
		{
			Engine.Reset();
			intro_opcje.zabitych = kills;
			GameObject hint = Scene.Make("podpowiedz", typeof(tutorial_kill));
			Scene.Clips(hint, 2, "przyciemnienie_tutorial_kill");
			Engine.Run(65.9f, 0.1f);
			Assert.False(hint.animation.isPlaying);
			Engine.Run(0.2f, 0.1f);
			Assert.Equal(kills < 4, hint.animation.IsPlaying("przyciemnienie_tutorial_kill"));
		}
	}

	[Fact]
	public void TheTutorialEndsIntoTheGameAfterTheFourthKillAndNotBefore70Seconds()
	{
		BuildTutorial();
		GameObject end = Scene.Make("koniec", typeof(tutorial_zakonczenie));
		Scene.Clips(end, 2, "ok_tutorial");
		Scene.Wire(end.GetComponent<tutorial_zakonczenie>());
		Engine.Frame();
		intro_opcje.zabitych = 4;
		// With 4 kills, the gun hand plays its idle clip at 44.6 seconds. The buttons start hiding
		// between 71.8 and 72.0 seconds, and the ok clip starts within the next second.
		Engine.Run(44.6f, 0.1f);
		Assert.True(Scene.Find("rekazpistoletem").animation.IsPlaying("rekazpistoletem_luz"));
		Engine.Run(27.2f, 0.1f);
		Assert.False(Scene.Find("przyciski").animation.IsPlaying("przyciski_schowaj"));
		Engine.Run(0.2f, 0.1f);
		Assert.True(Scene.Find("przyciski").animation.IsPlaying("przyciski_schowaj"));
		Engine.Run(1, 0.1f);
		Assert.True(end.animation.IsPlaying("ok_tutorial"));
		Engine.Run(7, 0.1f);
		Assert.True(Scene.Find("przyciemnienie").animation.IsPlaying("przyciemnienie_stop"));
		// The fade-out clip plays at 80 seconds. Level 1 loads and byltutrial becomes 1 between
		// 82.8 and 83.1 seconds.
		Engine.Run(2.8f, 0.1f);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("byltutrial"));
		Engine.Run(0.3f, 0.1f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("byltutrial"));

		Engine.Reset();
		BuildTutorial();
		Scene.Wire(Scene.Make("koniec", typeof(tutorial_zakonczenie)).GetComponent<tutorial_zakonczenie>());
		Engine.Frame();
		// With 3 kills, the tutorial never ends, even after 100 seconds.
		intro_opcje.zabitych = 3;
		Engine.Run(100, 0.1f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TheCuePlaysOnceWhenFirstSeen()
	{
		GameObject cue = Scene.Make("wskazowka", typeof(Renderer), typeof(AudioSource), typeof(tutorial_dziwek));
		Scene.Wire(cue.GetComponent<tutorial_dziwek>());
		Engine.Run(3);
		Assert.Empty(cue.audio.oneShots);
		// The cue stays silent while unseen. It plays "dzwiek" once within 0.6 seconds of becoming
		// visible, and does not play again.
		cue.renderer.isVisible = true;
		Engine.Run(0.6f);
		Assert.Equal("dzwiek", Assert.Single(cue.audio.oneShots).name);
		Engine.Run(5);
		Assert.Single(cue.audio.oneShots);
	}

	[Fact]
	public void TheHiddenTargetAppearsWhenSeen()
	{
		GameObject target = Scene.Make("kobita");
		target.SetActive(false);
		GameObject watcher = Scene.Make("wykryj", typeof(Renderer), typeof(wykryj_kobite));
		Scene.Wire(watcher.GetComponent<wykryj_kobite>());
		Engine.Run(3);
		Assert.False(target.activeSelf);
		// The inactive kobita is switched on within 0.6 seconds of the watcher becoming visible.
		watcher.renderer.isVisible = true;
		Engine.Run(0.6f);
		Assert.True(target.activeSelf);
	}
}
