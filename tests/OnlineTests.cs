/*
 * Checks the Google Play Games flow on two screens. On the records screen, the buttons are
 * renderer and collider pairs switched by the m_wyniki_online_ scripts. On the end screen, GUIText
 * labels and GUITexture backings are switched by the rec_ scripts. PlayGamesPlatform's signedIn,
 * boards and leaderboardShown show what each tap did, and SignInRefused makes sign-in fail. The ok
 * label clears after about a second and error after about three, then the buttons for the current
 * state return. A last test toggles the share panel and the pokazanyshare pref.
 */
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Online scores on the records screen, and sharing from the end screen.</summary>
public class OnlineTests : EngineTest
{
	const string Prefix = "m_wyniki_online_";

	static void BuildRecordsScreen()
	{
		// Each name gets a main object and a c partner, both with Renderer and Collider. Only
		// login starts visible.
		foreach (string name in "wait error ok zobacz send logout login".Split(' '))
		{
			Scene.Make(Prefix + name + " " + Prefix + name + "c", typeof(Renderer), typeof(Collider));
			if (name != "login") Visible(name, false);
		}
		// Scripts go on the main object of four pairs. wait, error and ok are only shown and
		// hidden.
		Scene.Find(Prefix + "login").AddComponent<m_wyniki_online_login>();
		Scene.Find(Prefix + "logout").AddComponent<m_wyniki_online_logout>();
		Scene.Find(Prefix + "send").AddComponent<m_wyniki_online_send>();
		Scene.Find(Prefix + "zobacz").AddComponent<m_wyniki_online_zobacz>();
		// These are the totals that send must report.
		PlayerPrefs.SetInt("pkt_total", 214);
		PlayerPrefs.SetInt("kills_kills", 12);
		PlayerPrefs.SetInt("total", 57);
		Engine.Frame();
	}

	static void Visible(string name, bool shown)
	{
		// Both renderers follow shown, but only the main collider does, since taps land on the
		// main object.
		Scene.Find(Prefix + name).renderer.enabled = Scene.Find(Prefix + name + "c").renderer.enabled = shown;
		Scene.Find(Prefix + name).collider.enabled = shown;
	}

	/// <summary>Whether the pair is drawn; a button's collider follows its renderer.</summary>
	static bool Shown(string name)
	{
		GameObject go = Scene.Find(Prefix + name);
		// The pair must agree before the answer is returned, so a half-shown pair fails.
		Assert.Equal(go.renderer.enabled, Scene.Find(Prefix + name + "c").renderer.enabled);
		return go.renderer.enabled;
	}

	static void AssertButtons(bool signedIn)
	{
		Assert.Equal(signedIn, Shown("zobacz") && Shown("send") && Shown("logout"));
		Assert.Equal(!signedIn, Shown("login"));
		// Colliders are checked as well, since a hidden button must not take taps.
		Assert.Equal(signedIn, Scene.Find(Prefix + "send").collider.enabled);
		Assert.Equal(!signedIn, Scene.Find(Prefix + "login").collider.enabled);
	}

	static void SignIn()
	{
		Tap(Scene.Find(Prefix + "login"));
		// The extra 1.1 s lets the ok label clear.
		Engine.Run(1.1f);
	}

	[Fact]
	public void LoginShowsOkThenTheSignedInButtonsOrTheErrorThenLoginAgain()
	{
		BuildRecordsScreen();
		// Start makes Play Games the active social platform.
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		Tap(Scene.Find(Prefix + "login"));
		// Sign-in completes within the tap: zalogowany is stored, and ok replaces login without
		// wait being shown.
		Assert.Equal(1, PlayerPrefs.GetInt("zalogowany"));
		Assert.True(Shown("ok") && !Shown("wait") && !Shown("login"));
		Engine.Run(1.1f);
		Assert.False(Shown("ok"));
		AssertButtons(signedIn: true);

		Engine.Reset();
		// A refused sign-in shows error with login's collider off. After 3 s it restores login and
		// leaves zalogowany at 0.
		PlayGamesPlatform.SignInRefused = true;
		BuildRecordsScreen();
		Tap(Scene.Find(Prefix + "login"));
		Assert.True(Shown("error") && !Shown("wait") && !Shown("login"));
		Assert.False(Scene.Find(Prefix + "login").collider.enabled);
		Engine.Run(3.1f);
		Assert.False(Shown("error"));
		AssertButtons(signedIn: false);
		Assert.Equal(0, PlayerPrefs.GetInt("zalogowany"));
	}

	[Fact]
	public void ASavedSignInShowsTheSignedInButtonsTwoSecondsAfterStart()
	{
		PlayerPrefs.SetInt("zalogowany", 1);
		BuildRecordsScreen();
		// A stored sign-in brings the signed-in buttons back between 1.9 and 2.1 s after start.
		Engine.Run(1.9f);
		AssertButtons(signedIn: false);
		Engine.Run(0.2f);
		AssertButtons(signedIn: true);
	}

	[Fact]
	public void LogoutSignsOutAndBringsTheLoginButtonBack()
	{
		BuildRecordsScreen();
		SignIn();
		// Logout clears the pref and the session and shows ok for about a second.
		Tap(Scene.Find(Prefix + "logout"));
		Assert.Equal(0, PlayerPrefs.GetInt("zalogowany"));
		Assert.False(PlayGamesPlatform.Instance.signedIn);
		Assert.True(Shown("ok") && !Shown("zobacz") && !Shown("logout"));
		Engine.Run(1.1f);
		Assert.False(Shown("ok"));
		AssertButtons(signedIn: false);
	}

	[Fact]
	public void SendReportsTheThreeSavedTotalsOrShowsTheErrorWhenSignedOut()
	{
		BuildRecordsScreen();
		SignIn();
		Tap(Scene.Find(Prefix + "send"));
		var boards = PlayGamesPlatform.Instance.boards;
		// Send posts 214 points, 12 kills and 57 games, each to its own board.
		Assert.Equal(new long[] { 214, 12, 57 }, new[] { "LEADERBOARD_ID_BEST_POINTS", "LEADERBOARD_ID_KILLS", "LEADERBOARD_ID_GAMES" }.Select(id => boards[id]));
		Assert.True(Shown("ok") && !Shown("send"));
		Engine.Run(1.1f);
		AssertButtons(signedIn: true);

		// Signed out with the buttons still shown, send shows error for about 3 s, then the
		// signed-in buttons return.
		PlayGamesPlatform.Instance.SignOut();
		Tap(Scene.Find(Prefix + "send"));
		Assert.True(Shown("error"));
		Engine.Run(3.1f);
		Assert.False(Shown("error"));
		AssertButtons(signedIn: true);
	}

	[Fact]
	public void TheLeaderboardScreenOpensFromTheRecordsAndTheEndScreen()
	{
		BuildRecordsScreen();
		Tap(Scene.Find(Prefix + "zobacz"));
		// The records button and a rec_pokaz made on the spot each open the board screen, so it is
		// counted twice.
		Tap(Scene.Make("rec_pokaz_przycisk", typeof(rec_pokaz)));
		Assert.Equal(2, PlayGamesPlatform.Instance.leaderboardShown);
	}

	static GameObject BuildEndScreen()
	{
		// The end-screen labels and their textures. The three status labels start disabled.
		Scene.Make("rec_zaloguj rec_wait rec_error rec_ok rec_pokaz rec_send", typeof(GUIText));
		Scene.Make("rec_zalogujc rec_pokazc rec_sendc", typeof(GUITexture));
		foreach (string label in new[] { "rec_wait", "rec_error", "rec_ok" }) Scene.Find(label).guiText.enabled = false;
		Scene.Find("rec_send").AddComponent<rec_send>();
		PlayerPrefs.SetInt("pkt_total", 214);
		PlayerPrefs.SetInt("kills_kills", 12);
		PlayerPrefs.SetInt("total", 57);
		GameObject share = Scene.Make("rec_share_przycisk", typeof(rec_share));
		Engine.Frame();
		return share;
	}

	static bool On(string label) { return Scene.Find(label).guiText.enabled; }
	static bool OnTexture(string name) { return Scene.Find(name).guiTexture.enabled; }

	[Fact]
	public void ShareWhenSignedInSendsAtOnceAndBringsBackOnlyTheBoardButton()
	{
		// With zalogowany stored and a live session, share posts at once and keeps login hidden.
		// ok shows first, and after 1.1 s only the board button and its texture return.
		PlayerPrefs.SetInt("zalogowany", 1);
		GameObject share = BuildEndScreen();
		PlayGamesPlatform.Instance.Authenticate(ok => { });
		Tap(share);
		Assert.False(On("rec_zaloguj") || OnTexture("rec_zalogujc"));
		var boards = PlayGamesPlatform.Instance.boards;
		Assert.Equal(new long[] { 214, 12, 57 }, new[] { "LEADERBOARD_ID_BEST_POINTS", "LEADERBOARD_ID_KILLS", "LEADERBOARD_ID_GAMES" }.Select(id => boards[id]));
		Assert.True(On("rec_ok") && !On("rec_pokaz") && !On("rec_send"));
		Engine.Run(1.1f);
		Assert.True(!On("rec_ok") && On("rec_pokaz") && OnTexture("rec_pokazc"));
		Assert.False(On("rec_send") || OnTexture("rec_sendc"));

		// With pokazanyshare stored, a tap does not post: the points board keeps 214 though 300 is
		// stored.
		PlayerPrefs.SetInt("pokazanyshare", 1);
		PlayerPrefs.SetInt("pkt_total", 300);
		Tap(share);
		Assert.Equal(214, boards["LEADERBOARD_ID_BEST_POINTS"]);
	}

	[Fact]
	public void ShareWhenSignedOutSignsInFirstAndARefusalShowsTheError()
	{
		GameObject share = BuildEndScreen();
		// Signed out, share signs in first, stores zalogowany and posts all three totals.
		Tap(share);
		Assert.Equal(1, PlayerPrefs.GetInt("zalogowany"));
		Assert.False(On("rec_wait") || On("rec_zaloguj"));
		Assert.Equal(3, PlayGamesPlatform.Instance.boards.Count);

		Engine.Reset();
		// A refusal shows error for about 3 s, then brings back the login label and texture with
		// nothing posted.
		PlayGamesPlatform.SignInRefused = true;
		share = BuildEndScreen();
		Tap(share);
		Assert.True(On("rec_error") && !On("rec_wait") && !On("rec_zaloguj"));
		Engine.Run(3.1f);
		Assert.True(!On("rec_error") && On("rec_zaloguj") && OnTexture("rec_zalogujc"));
		Assert.Empty(PlayGamesPlatform.Instance.boards);
		Assert.Equal(0, PlayerPrefs.GetInt("zalogowany"));
	}

	[Fact]
	public void RecSendReportsTheThreeTotalsAndShowsItsStatus()
	{
		BuildEndScreen();
		PlayGamesPlatform.Instance.Authenticate(ok => { });
		Tap(Scene.Find("rec_send"));
		Assert.Equal(214, PlayGamesPlatform.Instance.boards["LEADERBOARD_ID_BEST_POINTS"]);
		// After posting, rec_send shows ok and hides itself. After 1.1 s it brings back itself,
		// its texture and rec_pokaz.
		Assert.True(On("rec_ok") && !On("rec_send"));
		Engine.Run(1.1f);
		Assert.True(!On("rec_ok") && On("rec_send") && OnTexture("rec_sendc") && On("rec_pokaz"));
		PlayGamesPlatform.Instance.SignOut();
		Tap(Scene.Find("rec_send"));
		// Signed out, rec_send shows error and hides rec_pokaz for about 3 s.
		Assert.True(On("rec_error") && !On("rec_pokaz"));
		Engine.Run(3.1f);
		Assert.True(!On("rec_error") && On("rec_pokaz"));
	}

	[Fact]
	public void TheSharePanelTogglesBothWays()
	{
		GameObject panel = Scene.Make("slijrekord");
		// The panel has 0.5 s show and hide clips and starts inactive.
		Scene.Clips(panel, 0.5f, "slijwynik_poka", "slijwynik_ukryj");
		panel.SetActive(false);
		Scene.Make("napis", typeof(GUIText));
		GameObject button = Scene.Make("pokaz_slij", typeof(poka_slijrekord));
		Scene.Wire(button.GetComponent<poka_slijrekord>());
		// The first tap activates the panel, plays its show clip and labels the button Hide.
		// pokazanyshare is stored once the clip has run.
		Tap(button);
		Assert.True(panel.activeSelf && panel.animation.IsPlaying("slijwynik_poka"));
		Assert.Equal("Hide", Scene.Find("napis").guiText.text);
		Engine.Run(0.55f);
		Assert.Equal(1, PlayerPrefs.GetInt("pokazanyshare"));
		// The second tap plays the hide clip. By 0.55 s the panel is inactive and the label reads
		// Share, and pokazanyshare returns to 0 only after a further 0.5 s.
		Tap(button);
		Assert.True(panel.animation.IsPlaying("slijwynik_ukryj"));
		Engine.Run(0.55f);
		Assert.False(panel.activeSelf);
		Assert.Equal("Share", Scene.Find("napis").guiText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("pokazanyshare"));
		Engine.Run(0.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("pokazanyshare"));
	}
}
