/*
 * Drives level 1 through GameScene and the EngineTest helpers, setting the generator's and opcje's
 * statics directly and stepping by frames with Engine.Frame or by seconds with Engine.Run. Each
 * test checks what the scripts produce: the spawn ramp and its pause, walk clips picked from
 * faktspeed, attacks and their damage ranges, game-over effects and record saving, health
 * regeneration, heart and breath audio, and how opcje applies saved settings. GameOver resets the
 * engine itself, so one test can play two rounds.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level 1: spawning, the enemies' walk and attack, game over and records, health and opcje.</summary>
public class GameTests : EngineTest
{
	/// <summary>
	/// Enemy copies are told apart from other clones by having both a Rigidbody and an Animation,
	/// and a clone lacking either is not counted. The array keeps Engine.Objects order, so Last is
	/// the most recent copy and [0] the oldest still present, as Spawn also assumes.
	/// </summary>
	static GameObject[] Copies() { return Engine.Objects.Where(go => go.name.EndsWith("(Clone)") && go.rigidbody != null && go.GetComponent<Animation>() != null).ToArray(); }

	/// <summary>The walk clip a copy plays and its multiplier of glownyspeed, as faktspeed picks them.</summary>
	static void AssertWalk(GameObject copy, float faktspeed)
	{
		// The kind comes from the clone's name, so any name other than zombiak or demon falls
		// through to the kobita branch.
		string kind = copy.name.Replace("(Clone)", "");
		// A zombie below 3.5 and a demon below 3.3 use their slower clip, both at 0.7 of
		// glownyspeed. Anything else walks at 0.6 up to 2.2, plays one of four idzie clips at 0.9
		// up to 5, and jumps at 0.35 above that. For example, a kobita at faktspeed 4 with
		// glownyspeed 2 must play an idzie clip at speed 1.8.
		var (clips, factor) = kind == "zombiak" ? (faktspeed < 3.5f ? "zombi_biegnie" : "zombi_biegnie2", 0.7f)
			: kind == "demon" ? (faktspeed < 3.3f ? "demon_chodzi" : "demon_biegnie", 0.7f)
			: faktspeed <= 2.2f ? ("kobita_chodzi", 0.6f) : faktspeed <= 5 ? ("kobita_idzie kobita_idzie2 kobita_idzie3 kobita_idzie4", 0.9f) : ("kobita_skacze", 0.35f);
		// Single requires exactly one candidate clip to be playing, so none or two playing fails
		// the test.
		string playing = clips.Split(' ').Single(copy.animation.IsPlaying);
		Assert.Equal(generator.glownyspeed * factor, copy.animation[playing].speed, 4);
	}

	/// <summary>
	/// Seed 3 fixes the random draws, so the first spawn and its faktspeed repeat on every run.
	/// </summary>
	[Fact]
	public void SpawningRampsUpPicksTheClipAndPausesWhileMoreThanThreeWalk()
	{
		UnityEngine.Random.seed = 3;
		GameScene scene = LoadGame(spawning: true);
		// After one frame with spawning on, health is untouched, glownyspeed has grown by 1.5%
		// from 2, czas has shrunk by 0.5% from 4, and exactly one active copy is walking.
		Engine.Frame();
		Assert.Equal(100, generator.zycie);
		Assert.Equal(2 * 1.015f, generator.glownyspeed, 5);
		Assert.Equal(4 * 0.995f, scene.generator.czas, 5);
		GameObject first = Assert.Single(Copies());
		Assert.True(first.activeSelf);
		AssertWalk(first, scene.generator.faktspeed);
		Assert.Equal(1, generator.iluchodzi);

		// At this higher speed the expected steps are gentler, 0.6% up and 0.2% down: 4.3 becomes
		// 4.3258 and 3 becomes 2.994.
		generator.glownyspeed = 4.3f;
		scene.generator.czas = 3;
		// Frames run until a second copy appears, capped at 500 so a stalled spawner fails instead
		// of hanging.
		for (int frame = 0; Copies().Length < 2 && frame < 500; frame++) Engine.Frame();
		Assert.Equal(4.3f * 1.006f, generator.glownyspeed, 4);
		Assert.Equal(3 * 0.998f, scene.generator.czas, 4);
		AssertWalk(Copies().Last(), scene.generator.faktspeed);

		// After 40 s the count has stopped at four, because no more copies spawn while more than
		// three are walking.
		Engine.Run(40);
		Assert.Equal(4, Copies().Length);
		Assert.Equal(4, generator.iluchodzi);
		// A torso hit lowers the walking count at once. Within 3.1 s a new copy spawns, yet the
		// total stays four, so the hit copy no longer counts among Copies.
		Hit(Copies()[0], "klata", scene.pocisk);
		Assert.Equal(3, generator.iluchodzi);
		Engine.Run(3.1f);
		Assert.Equal(4, generator.iluchodzi);
		Assert.Equal(4, Copies().Length);
	}

	[Fact]
	public void ACopyWalksForwardAndTurnsTowardThePlayer()
	{
		GameScene scene = LoadGame();
		GameObject point = Scene.Make("bok");
		point.transform.position = new Vector3(500, 0, 0);
		// kolizja is static and shared by the whole class, so finally restores it even when an
		// assertion fails.
		zombiak_idzie.kolizja = true;
		try
		{
			GameObject zombie = Spawn(scene, "zombiak", point);
			Engine.Frame();
			// One frame moves the copy 0.4 times the speed of 2, which is 0.8 units from its spawn
			// point.
			Assert.Equal(0.4f * 2, Vector3.Distance(point.transform.position, zombie.transform.position), 4);
			Engine.Run(3);
			Vector3 toPlayer = scene.player.transform.position - zombie.transform.position;
			// After 3 s the copy faces the player within 10 degrees and has closed in. No other
			// copy appears, because LoadGame left spawning off.
			Assert.True(Quaternion.Angle(zombie.transform.rotation, Quaternion.LookRotation(toPlayer)) < 10);
			Assert.True(toPlayer.magnitude < 450);
			Assert.Single(Copies());
		}
		finally { zombiak_idzie.kolizja = false; }
	}

	[Fact]
	public void ARandomTurnPausesTheSteeringOfItsOwnKindOnly()
	{
		GameScene scene = LoadGame();
		demon_idzie.kolizja = kobita_idzie.kolizja = false;
		Spawn(scene, "demon", Scene.Find("respawn3"));
		Spawn(scene, "kobita", Scene.Find("respawn5"));
		// No zombie is spawned, so the zombie flag must stay true on every frame while the other
		// two kinds pause theirs.
		zombiak_boczny.kieruj = true;
		bool demonPaused = false, kobitaPaused = false;
		for (int frame = 0; frame < 1000; frame++)
		{
			Engine.Frame();
			// The |= keeps whether a pause happened on any frame, since a random turn may last
			// only briefly.
			demonPaused |= !demon_boczny.kieruj;
			kobitaPaused |= !kobita_boczny.kieruj;
			Assert.True(zombiak_boczny.kieruj);
		}
		Assert.True(demonPaused && kobitaPaused);
	}

	[Fact]
	public void AnAttackHitsUntilThePlayerDies()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		// Health starts at 30 so the loop ends after a few hits.
		generator.zycie = 30;
		// With only the left flag set, every hit must play a left blood clip and none on the
		// right.
		jest_polewej.czysa = true;
		jest_poprawej.czysa = false;
		GameObject zombie = Spawn(scene, "zombiak", Scene.Find("respawn3"));
		Engine.Frame();
		// The front detector meeting the stop collider starts the attack: the attack clip and its
		// audio play, and the copy stops walking.
		Scene.Find("wykrywaczprzedni", zombie).SendMessage("OnTriggerEnter", scene.stop.collider);
		Assert.True(zombie.animation.IsPlaying("zombi_atak1"));
		Assert.True(Scene.Find("atak1_audio", zombie).GetComponent<FMOD_StudioEventEmitter>().isPlaying);
		Assert.False(zombie.GetComponent<zombiak_idzie>().idz);
		int health = generator.zycie, hits = 0;
		// The loop runs until opcje.uderzyl is set or 3000 frames pass, and each drop in health
		// counts as one hit.
		for (int frame = 0; !opcje.uderzyl && frame < 3000; frame++)
		{
			Engine.Frame();
			if (generator.zycie == health) continue;
			hits++;
			Assert.InRange(health - generator.zycie, 3, 14);
			health = generator.zycie;
			Assert.Equal(health.ToString(), Scene.Find("zyciepasek").guiText.text);
			Assert.Contains(Enumerable.Range(1, 4), i => Scene.Find("krewL" + i).animation.IsPlaying("krew" + i + "l"));
			Assert.DoesNotContain(Enumerable.Range(1, 4), i => Scene.Find("krewR" + i).animation.isPlaying);
			Assert.True(Scene.Find("kamerabank").animation.IsPlaying("kamera_ciepie"));
		}
		// Health ends at or below zero, and the device vibrated once per hit.
		Assert.True(health <= 0 && hits == Handheld.vibrations);
		// Game over stores umarl and shows reklama. It also drops the camera: the camera body
		// turns dynamic with gravity, gets a push of 6000 to 25000, and plays a single one-shot
		// sound.
		Assert.Equal(1, PlayerPrefs.GetInt("umarl"));
		Assert.True(Scene.Find("reklama").activeSelf);
		Rigidbody body = scene.kamera.rigidbody;
		Assert.True(body.useGravity && !body.isKinematic);
		Assert.InRange(body.addedForce.magnitude, 6000, 25000);
		Assert.Single(scene.kamera.audio.oneShots);
		// The HUD hides, the copy goes idle and its attack audio stops.
		Assert.True(Scene.Find("przyciski").animation.IsPlaying("przyciski_schowaj"));
		Assert.True(Scene.Find("rekazpistoletem").animation.IsPlaying("rekazpistoletem_schowaj"));
		Assert.True(zombie.animation.IsPlaying("zombi_stoi"));
		Assert.False(Scene.Find("atak1_audio", zombie).GetComponent<FMOD_StudioEventEmitter>().isPlaying);
		// Five more seconds change nothing, so no hit lands after death.
		Engine.Run(5);
		Assert.Equal(health, generator.zycie);
	}

	[Theory]
	[InlineData("demon", "demon_atak1", 1, 14)]
	[InlineData("kobita", "kobita_chodzi_atak", 1, 11)]
	public void DemonsAndWomenAttackWithTheirOwnClipAndDamage(string kind, string clip, int least, int most)
	{
		// Seed 11 fixes the draws, and each kind's hits must fall within its own bounds: 1 to 14
		// for the demon and 1 to 11 for kobita.
		UnityEngine.Random.seed = 11;
		GameScene scene = LoadGame();
		Engine.Frame();
		generator.zycie = 40;
		GameObject enemy = Spawn(scene, kind, Scene.Find("respawn3"));
		Engine.Frame();
		Scene.Find("wykrywaczprzedni", enemy).SendMessage("OnTriggerEnter", scene.stop.collider);
		Assert.True(enemy.animation.IsPlaying(clip));
		int health = generator.zycie;
		for (int frame = 0; !opcje.uderzyl && frame < 3000; frame++)
		{
			Engine.Frame();
			if (generator.zycie == health) continue;
			Assert.InRange(health - generator.zycie, least, most);
			health = generator.zycie;
		}
		Assert.True(health <= 0 && scene.kamera.rigidbody.useGravity);
		// Three seconds after the death the attacker is back on its idle clip, named by its kind
		// plus _stoi.
		Engine.Run(3);
		Assert.True(enemy.animation.IsPlaying(kind + "_stoi"));
	}

	/// <summary>A round that ends with these stats against these records.</summary>
	static GameScene GameOver(int kills, int head, int torso, int hand, int leg, float hits, float shots, int recordKills, int recordPoints)
	{
		// The reset comes first so that one test can play two rounds, each from a fresh start.
		Engine.Reset();
		GameScene scene = LoadGame(spawning: true);
		// Records are stored after LoadGame writes its settings and before the first frame.
		// kills_total and pkt_kills start at 1, so a board that was not rewritten still shows that
		// 1.
		PlayerPrefs.SetInt("kills_kills", recordKills);
		PlayerPrefs.SetInt("kills_total", 1);
		PlayerPrefs.SetInt("pkt_total", recordPoints);
		PlayerPrefs.SetInt("pkt_kills", 1);
		PlayerPrefs.SetInt("total", 40);
		Engine.Frame();
		(opcje.zabitych, opcje.headshot, opcje.torsoshot, opcje.handshot, opcje.legshot, opcje.trafiono, opcje.strzalow) = (kills, head, torso, hand, leg, hits, shots);
		// Zero health ends the round. 3.1 s later koniecgry is set and the round's kills are added
		// to total, for example 40 + 10 = 50.
		generator.zycie = 0;
		Engine.Run(3.1f);
		Assert.True(scene.generator.koniecgry);
		Assert.Equal(40 + kills, PlayerPrefs.GetInt("total"));
		// Forty more seconds let the end screen run its course before the caller reads it.
		Engine.Run(40);
		return scene;
	}

	[Fact]
	public void GameOverScoresTheRoundAndSavesOnlyStrictlyBetterRecords()
	{
		// In the first round, 10 kills only tie the record of 10, so the kills board keeps its 1.
		// 214 points beat 200 and are saved with the round's 10 kills, 4 headshots and 50%
		// accuracy, from 10 hits out of 20 shots.
		GameOver(10, 4, 3, 2, 1, 10, 20, recordKills: 10, recordPoints: 200);
		Assert.Equal(1, PlayerPrefs.GetInt("kills_total"));
		Assert.Equal(214, PlayerPrefs.GetInt("pkt_total"));
		Assert.Equal((10, 4, 50), (PlayerPrefs.GetInt("pkt_kills"), PlayerPrefs.GetInt("pkt_headshots"), PlayerPrefs.GetInt("pkt_celnosc")));
		foreach (var (label, text) in new[] { ("headshots_w", "4"), ("torsoshots_w", "3"), ("handshots_w", "2"), ("legshots_w", "1"), ("kills_w", "10"), ("celnosc_w", "50%"), ("total_w", "214") })
			Assert.Equal(text, Scene.Find(label).guiText.text);
		Assert.True(Scene.Find("rekord_info_pkt").activeSelf);
		Assert.False(Scene.Find("rekord_info_kills").activeSelf || Scene.Find("rekord_info_duble").activeSelf);
		// A new points record colours total_w red and stores pomininfo.
		Assert.Equal(Color.red, Scene.Find("total_w").guiText.color);
		Assert.Equal(1, PlayerPrefs.GetInt("pomininfo"));

		// In the second round, 3 kills beat 2, so kills_kills becomes 3 and kills_total takes the
		// round's 63 points. 63 points only tie 63, so pkt_kills keeps its 1.
		GameOver(3, 1, 1, 0, 1, 3, 4, recordKills: 2, recordPoints: 63);
		Assert.Equal((3, 63), (PlayerPrefs.GetInt("kills_kills"), PlayerPrefs.GetInt("kills_total")));
		Assert.Equal((63, 1), (PlayerPrefs.GetInt("pkt_total"), PlayerPrefs.GetInt("pkt_kills")));
		Assert.True(Scene.Find("rekord_info_kills").activeSelf);
		Assert.False(Scene.Find("rekord_info_pkt").activeSelf || Scene.Find("rekord_info_duble").activeSelf);
	}

	[Fact]
	public void TheFirstGameOverShowsTheShareInfoOnce()
	{
		// After the death, the info panel is shown by 12.1 s and hidden again 8 s later.
		LoadGame(spawning: true);
		Engine.Frame();
		generator.zycie = 0;
		Engine.Run(3 + 9.1f);
		Assert.True(Scene.Find("info").activeSelf);
		Engine.Run(8);
		Assert.False(Scene.Find("info").activeSelf);
	}

	[Fact]
	public void HealthRegeneratesOneEveryFourSecondsUpToAHundred()
	{
		GameScene scene = LoadGame(spawning: true);
		Engine.Frame();
		// From 97, the first point returns within 6 s and regeneration is flagged. Each later
		// point takes 4 s and updates the health text.
		generator.zycie = 97;
		Engine.Run(6);
		Assert.True(scene.generator.odnawiam);
		int health = generator.zycie;
		Assert.InRange(health, 98, 99);
		Engine.Run(4);
		Assert.Equal(health + 1, generator.zycie);
		Assert.Equal(generator.zycie.ToString(), Scene.Find("zyciepasek").guiText.text);
		// Regeneration stops at 100 and odnawiam is cleared.
		Engine.Run(10);
		Assert.Equal(100, generator.zycie);
		Assert.False(scene.generator.odnawiam);
	}

	[Fact]
	public void HeartbeatAndBreathFollowHealthWithinTheirBounds()
	{
		LoadGame();
		Engine.Frame();
		AudioSource heart = Scene.Find("sercebaza").audio, breath = Scene.Find("oddechbaza").audio;
		// At 60 both are silent, and 59 starts the heartbeat alone. 30 adds breath and 33 drops it
		// again, so breath starts at some value from 30 to 32.
		generator.zycie = 60;
		Engine.Run(3.5f);
		Assert.False(heart.isPlaying || breath.isPlaying);
		generator.zycie = 59;
		Engine.Run(1);
		Assert.True(heart.isPlaying && !breath.isPlaying);
		generator.zycie = 30;
		Engine.Run(1);
		Assert.True(heart.isPlaying && breath.isPlaying);
		// At 30 the heart plays at volume (100 - 30 × 1.667)/100 ≈ 0.5 and pitch (300 - 75)/100 =
		// 2.25, and breath plays at volume (100 - 90)/100 = 0.1.
		Assert.Equal((100 - 30 * 1.667f) / 100, heart.volume, 4);
		Assert.Equal((300 - 30 * 2.5f) / 100, heart.pitch, 4);
		Assert.Equal((100 - 30 * 3f) / 100, breath.volume, 4);
		generator.zycie = 33;
		Engine.Run(1);
		Assert.True(heart.isPlaying && !breath.isPlaying);
		generator.zycie = 10;
		// Once opcje.uderzyl is set both sounds stop, even at low health.
		opcje.uderzyl = true;
		Engine.Run(1);
		Assert.False(heart.isPlaying || breath.isPlaying);
	}

	[Fact]
	public void OpcjeAppliesTheSavedSettingsAndFadesTheMusicIn()
	{
		foreach (var (key, value) in new[] { ("celownik", 4), ("celownikz", 10), ("czygyro", 1), ("czyvibra", 0), ("czykrew", 1), ("audio_tlo", 10), ("grafa", 6) })
			PlayerPrefs.SetInt(key, value);
		Application.LoadLevel(1);
		GameScene.Build();
		// Quality is applied while the scene builds, before any frame: grafa 6 gives level 5.
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Engine.Frame();
		// Style 4 leaves only celownik4 shown, and size 10 scales the crosshair to 1.5.
		Assert.Equal(new[] { 4 }, Enumerable.Range(1, 6).Where(i => Scene.Find("celownik" + i).activeSelf));
		Assert.Equal((1.5f, 1.5f), (Scene.Find("celownik").transform.localScale.x, Scene.Find("celownik").transform.localScale.y));
		// czygyro 1 hides joypole, and czyvibra 0 and czykrew 1 set opcje's two flags.
		Assert.False(Scene.Find("joypole").activeSelf);
		Assert.False(opcje.czywibra);
		Assert.True(opcje.czykrew);
		Assert.True(Scene.Find("przyciemnienie").animation.IsPlaying("przyciemnienie_start"));
		AudioSource music = Scene.Find("tlo").audio;
		// With audio_tlo 10, the music is near 0.1 after 11 s and near 0.2 after 26 s.
		Engine.Run(11);
		Assert.Equal(0.1f, music.volume, 2);
		Engine.Run(15);
		Assert.Equal(0.2f, music.volume, 2);
	}
}
