using System;
using UnityEngine;
using Xunit;

/// <summary>The pause menu and its buttons, and the end screen's buttons.</summary>
public class PauseTests : EngineTest
{
	/// <summary>
	/// A snapshot of every live object; an empty result means the scene was torn down for a level
	/// load.
	/// </summary>
	static GameObject[] Scene0() { return System.Linq.Enumerable.ToArray(Engine.Objects); }

	[Fact]
	public void PauseStopsTheGamesWaitsAndResumeStartsThemAgain()
	{
		LoadGame();
		Engine.Run(3);
		AudioSource music = Scene.Find("tlo").audio;
		// Tapping pause hides the joystick area and plays the fast button-hide clip at once, and
		// the pause menu's show clip starts about 0.12 seconds later.
		Tap(Scene.Find("pauza"));
		Assert.False(Scene.Find("joystik_obszar").activeSelf);
		Assert.True(Scene.Find("przyciski").animation.IsPlaying("przyciski_schowaj_szybko"));
		Engine.Run(0.12f);
		GameObject pause = Scene.Find("menu_pauza");
		Assert.True(pause.animation.IsPlaying("pauza_pokaz"));
		// This tap lands while the menu is still opening, so it does not resume: time keeps
		// running, and 0.4 seconds later the game is paused with the transition flag cleared.
		Tap(Scene.Find("wznow"));
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.4f);
		Assert.Equal(0, Time.timeScale);
		Assert.False(gra_menu.przejscie);
		// The music volume is held steady for five seconds while paused.
		float volume = music.volume;
		Engine.Run(5);
		Assert.Equal(volume, music.volume);

		// A tap on the fully open menu resumes at once. The menu hide clip plays, the buttons come
		// back about 0.25 seconds later, and the music rises above its paused level.
		Tap(Scene.Find("wznow"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(pause.animation.IsPlaying("pauza_ukryj"));
		Assert.True(Scene.Find("joystik_obszar").activeSelf);
		Engine.Run(0.25f);
		Assert.True(Scene.Find("przyciski").animation.IsPlaying("przyciski_pokaz_szybko"));
		Engine.Run(1);
		Assert.True(music.volume > volume);
		Assert.False(gra_menu.przejscie);
	}

	[Fact]
	public void RestartSavesABetterRoundKeepsATieOutShowsThePanelAndReloadsTheLevel()
	{
		LoadGame();
		Engine.Run(2);
		(opcje.zabitych, opcje.headshot, opcje.torsoshot, opcje.handshot, opcje.legshot, opcje.trafiono, opcje.strzalow) = (4, 2, 1, 0, 1, 4, 8);
		// The stored kill record is 4, so this round's 4 kills only tie it. The record must stay
		// (4, 50), with rekord_info_kills hidden and kills_w white.
		PlayerPrefs.SetInt("kills_kills", 4);
		PlayerPrefs.SetInt("kills_total", 50);
		PlayerPrefs.SetInt("pkt_total", 80);
		PlayerPrefs.SetInt("total", 10);
		AudioSource music = Scene.Find("tlo").audio;
		float volume = music.volume;
		Tap(Scene.Find("pauza"));
		Engine.Run(1);
		// Restart unpauses and saves at once. The total goes from 10 + 4 kills = 14, and the score
		// record goes from 80 to 87, storing that round's 4 kills and 50 accuracy with it, so only
		// rekord_info_pkt shows and total_w turns red.
		Tap(Scene.Find("restart"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(14, PlayerPrefs.GetInt("total"));
		Assert.Equal((4, 50), (PlayerPrefs.GetInt("kills_kills"), PlayerPrefs.GetInt("kills_total")));
		Assert.Equal((87, 4, 50), (PlayerPrefs.GetInt("pkt_total"), PlayerPrefs.GetInt("pkt_kills"), PlayerPrefs.GetInt("pkt_celnosc")));
		foreach (var (label, text) in new[] { ("headshots_w", "2"), ("torsoshots_w", "1"), ("handshots_w", "0"), ("legshots_w", "1"), ("celnosc_w", "50%"), ("kills_w", "4"), ("total_w", "87"), ("tytul", "You ran away") })
			Assert.Equal(text, Scene.Find(label).guiText.text);
		Assert.True(Scene.Find("rekord_info_pkt").activeSelf);
		Assert.False(Scene.Find("rekord_info_kills").activeSelf || Scene.Find("rekord_info_duble").activeSelf);
		Assert.Equal(Color.red, Scene.Find("total_w").guiText.color);
		Assert.Equal(Color.white, Scene.Find("kills_w").guiText.color);
		Assert.True(Scene.Find("menu_pauza").animation.IsPlaying("pauza_ukryj"));
		Engine.Run(1);
		Assert.True(music.volume < volume);
		// About 3.1 seconds after the tap, the results panel starts hiding. The scene is cleared
		// between 4.3 and 4.6 seconds, and then level 1 is loaded.
		Engine.Run(2.1f);
		Assert.True(Scene.Find("wyniki").animation.IsPlaying("wyniki_schowaj_szybko"));
		Engine.Run(1.2f);
		Assert.NotEmpty(Scene0());
		Engine.Run(0.3f);
		Assert.Empty(Scene0());
		Assert.Equal(1, Application.loadedLevel);

		GameScene.Build();
		Engine.Frame();
		(opcje.zabitych, opcje.headshot, opcje.torsoshot, opcje.handshot, opcje.legshot, opcje.trafiono, opcje.strzalow) = (5, 0, 1, 0, 0, 5, 5);
		PlayerPrefs.SetInt("pkt_total", 85);
		Tap(Scene.Find("pauza"));
		Engine.Run(1);
		Tap(Scene.Find("restart"));
		Assert.Equal((5, 85, 4), (PlayerPrefs.GetInt("kills_kills"), PlayerPrefs.GetInt("pkt_total"), PlayerPrefs.GetInt("pkt_kills")));
		Assert.True(Scene.Find("rekord_info_kills").activeSelf);
		Assert.False(Scene.Find("rekord_info_pkt").activeSelf || Scene.Find("rekord_info_duble").activeSelf);
	}

	[Fact]
	public void QuittingToTheMenuFromTheTutorialShowsNoResults()
	{
		// Level 3 with spawning off; quitting from here saves 2 kills into total, sets pominintro,
		// clears pokazanyshare and never shows the results panel.
		Application.LoadLevel(3);
		GameScene.Build(spawning: false);
		Engine.Frame();
		opcje.zabitych = 2;
		Tap(Scene.Find("pauza"));
		Engine.Run(1);
		Tap(Scene.Find("wyjdz"));
		Assert.Equal((1, 0, 2), (PlayerPrefs.GetInt("pominintro"), PlayerPrefs.GetInt("pokazanyshare"), PlayerPrefs.GetInt("total")));
		Assert.False(Scene.Find("wyniki").activeSelf);
		// Level 0 loads between 0.9 and 1.1 seconds after the tap.
		Engine.Run(0.9f);
		Assert.Equal(3, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EachEndScreenButtonLoadsItsLevelAfterTwoSeconds()
	{
		// Each case is a button, the level it should load, and the pominintro value it should
		// save.
		foreach (var (button, level, skipIntro) in new[] { ("koniec_menu", 0, 1), ("koniec_restart", 1, 0) })
		{
			// Reset before every pass so the previous pass's scene, static flags and prefs do not
			// leak in.
			Engine.Reset();
			LoadGame();
			Engine.Run(2);
			// Set to 1 so the assertion below shows the button clears it back to 0.
			PlayerPrefs.SetInt("pokazanyshare", 1);
			Scene.Find("wyniki").SetActive(true);
			AudioSource music = Scene.Find("tlo").audio;
			float volume = music.volume;
			Tap(Scene.Find(button));
			Assert.True(gra_koniec_menu.wychodzi);
			Assert.Equal((0, skipIntro), (PlayerPrefs.GetInt("pokazanyshare"), PlayerPrefs.GetInt("pominintro")));
			Assert.True(Scene.Find("wyniki").animation.IsPlaying("wyniki_schowaj"));
			Engine.Run(1.05f);
			Assert.True(Scene.Find("przyciemnienie").animation.IsPlaying("przyciemnienie_stop"));
			Assert.True(music.volume < volume);
			// The scene is cleared, and the level loads, between 1.95 and 2.05 seconds after the
			// tap.
			Engine.Run(0.9f);
			Assert.NotEmpty(Scene0());
			Engine.Run(0.1f);
			Assert.Empty(Scene0());
			Assert.Equal(level, Application.loadedLevel);
		}
	}
}
