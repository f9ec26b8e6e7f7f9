/*
 * Builds scene 0 from named objects carrying the components, clips and scripts the menu scripts
 * look up. Each test then taps buttons and steps frames to check what those scripts store in
 * PlayerPrefs and what they show. Prefs must be set before BuildMenu, because m_opcje acts as soon
 * as it is added, and the widgets it touches are made before it. The tests cover stored defaults,
 * saved values with arrows hidden at their bounds, camera navigation clips, camera speed, blood,
 * crosshair style and size, gyro, the records boards, rate, more, the link and quit.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 0, the menu: options and their buttons, gyro, the records boards, links and quit.</summary>
public class MenuTests : EngineTest
{
	/// <summary>The menu scene; the saved settings must be in place, since m_opcje wakes as it is added.</summary>
	static void BuildMenu()
	{
		// Each space-separated name makes one object. The two-state toggles get a Renderer so
		// their alpha can be read.
		Scene.Make("vibra_on vibra_off blood_on blood_off classic gyro", typeof(Renderer));
		// The crosshair gets a 0.5 s show clip, and six style objects are made under it, one of
		// which is shown at a time.
		Scene.Clips(Scene.Make("celownik"), 0.5f, "m_celownik_pokaz");
		Scene.Make("celownik1 celownik2 celownik3 celownik4 celownik5 celownik6", Scene.Find("celownik"));
		Scene.Make("plus minus prawo lewo gprawo glewo cprawo clewo krew gyrocalosc gyrocaloscc podklad");
		// Labels come in pairs, the second ending in c, and tests expect both members of a pair to
		// read the same value.
		Scene.Make("glosnosc glosnoscc detale detalec camspeed camspeedc pkt_glowny pkt_glownyc kills_glowny kills_glownyc fulltotal fulltotalc", typeof(TextMesh));
		Scene.Make("pkt_kills pkt_headshots pkt_torsoshots pkt_handshots pkt_legshots pkt_celnosc pkt_total", typeof(GUIText));
		Scene.Make("kills_kills kills_headshots kills_torsoshots kills_handshots kills_legshots kills_celnosc kills_total", typeof(GUIText));
		// Every navigation clip lives on the one camera object, each 2 s long.
		Scene.Clips(Scene.Make("kamera"), 2, "kamera_opcje", "kamera_opcje_back", "kamera_opcje_credits", "kamera_opcje_credits_back", "kamera_opcje_game", "kamera_opcje_game_back", "kamera_opcje_cam_back", "kamera_rekordy", "kamera_rekordy_back");
		Scene.Clips(Scene.Make("credits"), 10, "credits");
		foreach (string board in new[] { "kills", "pkt" }) Scene.Clips(Scene.Make(board), 0.5f, "wyniki_pokaz", "m_wyniki_schowaj");
		Scene.Clips(Scene.Make("close"), 0.5f, "m_joy_close_pokaz", "m_joy_close_ukryj");
		Scene.Clips(Scene.Make("przyciemnienie"), 1, "przyciemnienie_stop");
		Scene.Make("tlo", typeof(AudioSource));
		// m_opcje wakes here, after every widget it touches exists, which is why a pref it writes
		// can be read before the first frame.
		Scene.Make("opcje_menu", typeof(m_opcje));
		Scene.Make("opcje_back", typeof(m_opcje_back));
		Scene.Make("opcje_credits", typeof(m_opcje_credits));
		Scene.Make("opcje_credits_back", typeof(m_opcje_credits_back));
		Scene.Make("opcje_gra", typeof(m_opcje_gra));
		Scene.Make("opcje_gra_back", typeof(m_opcje_gra_back));
		Scene.Make("opcje_game_back", typeof(m_opcje_game_back));
		Scene.Make("kamera_lewo", typeof(m_opcje_game_kameraspeed_left));
		Scene.Make("kamera_prawo", typeof(m_opcje_game_kameraspeed_right));
		Scene.Make("blood", typeof(m_opcje_gra_blood));
		Scene.Make("celownik_lewo", typeof(m_opcje_gra_celownik_lewo));
		Scene.Make("celownik_minus", typeof(m_opcje_gra_celownik_minus));
		Scene.Make("gyro_wybor", typeof(m_gyro));
		Scene.Make("wyniki", typeof(m_wyniki));
		Scene.Make("wyniki_back", typeof(m_wyniki_back));
		Scene.Make("wyniki_local", typeof(m_wyniki_local));
		Scene.Make("rekordy_close", typeof(m_rekordy_joy_close));
		Scene.Make("more", typeof(m_more));
		Scene.Make("rate", typeof(m_rate));
		Scene.Make("quit", typeof(m_quit));
		Scene.Clips(Scene.Make("link", typeof(moreanim)), 1, "menu_link");
		// Wiring runs once, after all objects and scripts are in place.
		Scene.WireAll();
	}

	static string Text(string name) { return Scene.Find(name).GetComponent<TextMesh>().text; }
	static bool Shown(string name) { return Scene.Find(name).activeSelf; }
	static bool Playing(string name, string clip) { return Scene.Find(name).animation.IsPlaying(clip); }
	static GameObject Go(string name) { return Scene.Find(name); }

	[Fact]
	public void FirstRunStoresTheDefaultsAndSetsTheWidgets()
	{
		BuildMenu();
		// With no niepierwszy stored, the first frame writes the defaults and then niepierwszy.
		Engine.Frame();
		foreach (var (key, value) in new[] { ("czyvibra", 1), ("celownik", 2), ("celownikz", 5), ("grafa", 4), ("camspeed", 7), ("czykrew", 1), ("audio_tlo", 8), ("niepierwszy", 1) })
			Assert.Equal(value, PlayerPrefs.GetInt(key));
		// A selected option draws at alpha 1 and an unselected one at 0.3.
		Assert.Equal((1f, 0.3f), (Alpha(Go("vibra_on")), Alpha(Go("vibra_off"))));
		Assert.Equal(new[] { 2 }, Enumerable.Range(1, 6).Where(i => Shown("celownik" + i)));
		Assert.Equal(1f, Go("celownik").transform.localScale.x);
		Assert.Equal(("8", "8"), (Text("glosnosc"), Text("glosnoscc")));
		Assert.Equal(("GOOD", "GOOD"), (Text("detale"), Text("detalec")));
		// grafa 4 gives quality level 3, shown as GOOD.
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.Equal("7", Text("camspeedc"));
		Assert.True(Shown("krew") && Shown("plus") && Shown("minus") && Shown("prawo") && Shown("lewo") && Shown("cprawo") && Shown("clewo"));
		Assert.Equal((1f, 0.3f), (Alpha(Go("blood_on")), Alpha(Go("blood_off"))));
		// -1 is Unity's never-sleep timeout.
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	[Fact]
	public void ALaterStartShowsTheSavedValuesAndTheBoundsOfEachSetting()
	{
		// A later start, with values at the edges of their ranges and record totals for the
		// boards.
		foreach (var (key, value) in new[] { ("niepierwszy", 1), ("celownik", 6), ("celownikz", 1), ("audio_tlo", 10), ("czyvibra", 0), ("czykrew", 0),
			("pkt_total", 214), ("pkt_celnosc", 66), ("kills_kills", 12), ("kills_celnosc", 40), ("total", 57) })
			PlayerPrefs.SetInt(key, value);
		BuildMenu();
		// An unset grafa is stored as 1 while m_opcje wakes, before any frame.
		Assert.Equal(1, PlayerPrefs.GetInt("grafa"));
		Engine.Frame();
		Assert.Equal((0.3f, 1f), (Alpha(Go("vibra_on")), Alpha(Go("vibra_off"))));
		Assert.Equal(new[] { 6 }, Enumerable.Range(1, 6).Where(i => Shown("celownik" + i)));
		// Size 1 scales x and y to 0.6 and leaves z at 1. Size 5 gives 1 and size 10 gives 1.5.
		Assert.Equal((0.6f, 0.6f, 1f), (Go("celownik").transform.localScale.x, Go("celownik").transform.localScale.y, Go("celownik").transform.localScale.z));
		// Arrows hide at a bound: size 1 hides minus, volume 10 hides prawo, and grafa 1 hides
		// glewo.
		Assert.True(Shown("plus") && !Shown("minus") && !Shown("prawo") && Shown("lewo") && Shown("gprawo") && !Shown("glewo"));
		Assert.Equal(("10", "FASTEST"), (Text("glosnosc"), Text("detalec")));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		// An unset camspeed is stored as 4 here, unlike the first-run default of 7.
		Assert.Equal(4, PlayerPrefs.GetInt("camspeed"));
		Assert.True(Shown("cprawo") && Shown("clewo"));
		Assert.Equal((0.3f, 1f), (Alpha(Go("blood_on")), Alpha(Go("blood_off"))));
		Assert.False(Shown("krew"));
		// Records show as stored, accuracy with a % sign, and the games total in fulltotalc.
		Assert.Equal(("214", "214", "66%"), (Text("pkt_glowny"), Go("pkt_total").guiText.text, Go("pkt_celnosc").guiText.text));
		Assert.Equal(("12", "40%", "57"), (Text("kills_glownyc"), Go("kills_celnosc").guiText.text, Text("fulltotalc")));

		// A second start where the opposite bounds hide the opposite arrows.
		Engine.Reset();
		foreach (var (key, value) in new[] { ("niepierwszy", 1), ("celownikz", 10), ("audio_tlo", 0), ("grafa", 6), ("camspeed", 14) })
			PlayerPrefs.SetInt(key, value);
		BuildMenu();
		Engine.Frame();
		Assert.True(!Shown("plus") && Shown("minus") && Shown("prawo") && !Shown("lewo") && !Shown("gprawo") && Shown("glewo") && !Shown("cprawo") && Shown("clewo"));
		Assert.Equal(("FANTASTIC", 5), (Text("detale"), QualitySettings.GetQualityLevel()));
		Assert.Equal(1.5f, Go("celownik").transform.localScale.x);
	}

	[Fact]
	public void NavigationTapsPlayTheMenuCamerasClips()
	{
		BuildMenu();
		Engine.Frame();
		foreach (var (button, clip) in new[] { ("opcje_menu", "kamera_opcje"), ("opcje_back", "kamera_opcje_back"), ("opcje_credits", "kamera_opcje_credits"),
			("opcje_credits_back", "kamera_opcje_credits_back"), ("opcje_gra", "kamera_opcje_game"), ("opcje_gra_back", "kamera_opcje_game_back"),
			("opcje_game_back", "kamera_opcje_cam_back"), ("wyniki", "kamera_rekordy"), ("wyniki_back", "kamera_rekordy_back") })
		{
			// Taps run with no frame between them, and each plays its camera clip at once.
			Tap(Go(button));
			Assert.True(Playing("kamera", clip), clip);
			if (button == "opcje_credits") Assert.True(Playing("credits", "credits"));
			if (button == "opcje_gra") Assert.True(Shown("celownik") && Playing("celownik", "m_celownik_pokaz"));
			if (button == "opcje_gra_back") Assert.False(Shown("celownik"));
		}
	}

	[Fact]
	public void CameraSpeedArrowsHideAtTheirBounds()
	{
		PlayerPrefs.SetInt("niepierwszy", 1);
		PlayerPrefs.SetInt("camspeed", 13);
		BuildMenu();
		Engine.Frame();
		// 13 steps to 14, the upper bound, so cprawo hides and both labels update.
		Tap(Go("kamera_prawo"));
		Assert.Equal(14, PlayerPrefs.GetInt("camspeed"));
		Assert.False(Shown("cprawo"));
		Assert.Equal(("14", "14"), (Text("camspeed"), Text("camspeedc")));
		// The left arrow reads the stored value: 3 steps to 2, the lower bound, which hides clewo
		// and shows cprawo.
		PlayerPrefs.SetInt("camspeed", 3);
		Tap(Go("kamera_lewo"));
		Assert.True(Shown("cprawo") && !Shown("clewo"));
		Assert.Equal("2", Text("camspeedc"));
	}

	[Fact]
	public void BloodTogglesBothWays()
	{
		BuildMenu();
		Engine.Frame();
		Tap(Go("blood"));
		Assert.Equal(0, PlayerPrefs.GetInt("czykrew"));
		Assert.Equal((0.3f, 1f), (Alpha(Go("blood_on")), Alpha(Go("blood_off"))));
		Assert.False(Shown("krew"));
		Tap(Go("blood"));
		Assert.Equal(1, PlayerPrefs.GetInt("czykrew"));
		Assert.Equal((1f, 0.3f), (Alpha(Go("blood_on")), Alpha(Go("blood_off"))));
		Assert.True(Shown("krew"));
		// A stored 5 counts as on, so the next tap stores 0.
		PlayerPrefs.SetInt("czykrew", 5);
		Tap(Go("blood"));
		Assert.Equal(0, PlayerPrefs.GetInt("czykrew"));
	}

	[Fact]
	public void TheCrosshairStyleStepsBackAndWrapsFromOneToSix()
	{
		BuildMenu();
		Engine.Frame();
		// From the default style 2 the left arrow steps to 1, then wraps to 6.
		Tap(Go("celownik_lewo"));
		Assert.Equal(1, PlayerPrefs.GetInt("celownik"));
		Tap(Go("celownik_lewo"));
		Assert.Equal(6, PlayerPrefs.GetInt("celownik"));
		Assert.Equal(new[] { 6 }, Enumerable.Range(1, 6).Where(i => Shown("celownik" + i)));
	}

	[Fact]
	public void TheCrosshairSizeStopsAtItsLowerBound()
	{
		PlayerPrefs.SetInt("niepierwszy", 1);
		// Size 2 is one above the lower bound, so minus is still shown.
		PlayerPrefs.SetInt("celownikz", 2);
		BuildMenu();
		Engine.Frame();
		Assert.True(Shown("minus"));
		Tap(Go("celownik_minus"));
		Assert.Equal(1, PlayerPrefs.GetInt("celownikz"));
		// At size 1, minus hides, plus shows and the crosshair scales to 0.6.
		Assert.True(Shown("plus") && !Shown("minus"));
		Assert.Equal((0.6f, 0.6f), (Go("celownik").transform.localScale.x, Go("celownik").transform.localScale.y));
	}

	[Fact]
	public void GyroSwitchesModesAndADeviceWithoutOneKeepsClassic()
	{
		BuildMenu();
		Engine.Frame();
		// Classic is selected by default. Each tap flips czygyro and swaps the two alphas.
		Assert.Equal((1f, 0.3f), (Alpha(Go("classic")), Alpha(Go("gyro"))));
		Tap(Go("gyro_wybor"));
		Assert.Equal(1, PlayerPrefs.GetInt("czygyro"));
		Assert.Equal((0.3f, 1f), (Alpha(Go("classic")), Alpha(Go("gyro"))));
		Tap(Go("gyro_wybor"));
		Assert.Equal(0, PlayerPrefs.GetInt("czygyro"));

		Engine.Reset();
		PlayerPrefs.SetInt("czygyro", 1);
		// Without a gyroscope, a saved gyro choice is reset to 0 and both gyro labels are hidden.
		SystemInfo.supportsGyroscope = false;
		BuildMenu();
		Engine.Frame();
		Assert.False(Shown("gyrocalosc") || Shown("gyrocaloscc"));
		Assert.Equal(0, PlayerPrefs.GetInt("czygyro"));
	}

	[Fact]
	public void TheRecordsBoardsOpenAndClose()
	{
		BuildMenu();
		// The backdrop starts hidden, so the test can see the board tap show it.
		Go("podklad").SetActive(false);
		Engine.Frame();
		Tap(Go("wyniki_local"));
		Assert.True(Shown("podklad") && Playing("kills", "wyniki_pokaz") && Playing("pkt", "wyniki_pokaz"));
		// The close button's show clip is playing by 1.05 s.
		Engine.Run(1.05f);
		Assert.True(Playing("close", "m_joy_close_pokaz"));
		Tap(Go("rekordy_close"));
		Assert.True(Playing("kills", "m_wyniki_schowaj") && Playing("pkt", "m_wyniki_schowaj") && Playing("close", "m_joy_close_ukryj"));
		// After closing, the backdrop stays up through 0.9 s and is gone by 1.1 s.
		Engine.Run(0.9f);
		Assert.True(Shown("podklad"));
		Engine.Run(0.2f);
		Assert.False(Shown("podklad"));
	}

	[Fact]
	public void RateShowsAfterTheTutorialUntilPressed()
	{
		BuildMenu();
		Engine.Frame();
		Assert.False(Shown("rate"));
		Engine.Reset();
		PlayerPrefs.SetInt("byltutrial", 1);
		BuildMenu();
		Engine.Frame();
		Assert.True(Shown("rate"));
		// Pressing rate hides it, stores zaglosowal and opens exactly one URL containing
		// details?id=.
		Tap(Go("rate"));
		Assert.False(Shown("rate"));
		Assert.Equal(1, PlayerPrefs.GetInt("zaglosowal"));
		Assert.Contains("details?id=", Assert.Single(Application.openedURLs));
		Engine.Reset();
		PlayerPrefs.SetInt("byltutrial", 1);
		PlayerPrefs.SetInt("zaglosowal", 1);
		// Once zaglosowal is stored, the button stays hidden even after the tutorial.
		BuildMenu();
		Engine.Frame();
		Assert.False(Shown("rate"));
	}

	[Fact]
	public void MoreOpensTheDevelopersPage()
	{
		BuildMenu();
		// The tap works before any frame has run.
		Tap(Go("more"));
		Assert.Contains("developer?id=", Assert.Single(Application.openedURLs));
	}

	[Fact]
	public void TheLinkAnimatesOnlyWhenTheIntroWasNotSkipped()
	{
		BuildMenu();
		Engine.Frame();
		// The link animation plays unless pominintro is stored.
		Assert.True(Playing("link", "menu_link"));
		Engine.Reset();
		PlayerPrefs.SetInt("pominintro", 1);
		BuildMenu();
		Engine.Frame();
		Assert.False(Playing("link", "menu_link"));
	}

	[Fact]
	public void QuitFadesTheMusicDimsAndQuitsAfterASecond()
	{
		BuildMenu();
		Engine.Frame();
		AudioSource music = Go("tlo").audio;
		Tap(Go("quit"));
		Assert.True(Playing("przyciemnienie", "przyciemnienie_stop"));
		// Time runs in 0.012 s steps. After 0.9 s the music volume is between 0.2 and 0.3 and quit
		// has not been called, and by 1.02 s it has.
		Engine.Run(0.9f, 0.012f);
		Assert.InRange(music.volume, 0.2f, 0.3f);
		Assert.False(Application.quitCalled);
		Engine.Run(0.12f, 0.012f);
		Assert.True(Application.quitCalled);
	}
}
