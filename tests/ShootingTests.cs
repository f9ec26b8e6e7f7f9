/*
 * Drives the gun and the hit reactions in a built game scene. It checks the round count in
 * fo.strzaly, the shot and hit counters in opcje, the emitters and animations that start, the
 * forces on bodies, and when spawned objects are destroyed. Other tests build a bare object with
 * only the component under test and call its trigger or message handler directly. The two helpers
 * read whether an emitter is playing and list the clones that share a name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The gun, reloading, the hit zones, blood and sparks, the arrow and the sound stop.</summary>
public class ShootingTests : EngineTest
{
	static bool Playing(GameObject go) { return go.GetComponent<FMOD_StudioEventEmitter>().isPlaying; }
	/// <summary>
	/// Clones are found by their name with the "(Clone)" suffix, which is how the tests count
	/// spawned bullets, splashes and sparks.
	/// </summary>
	static GameObject[] Named(string name) { return Engine.Objects.Where(go => go.name == name).ToArray(); }

	[Fact]
	public void ATapOnTheFireButtonFiresOneRound()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		// The gun starts with 9 rounds.
		Assert.Equal(9, fo.strzaly);
		Touch(At(scene.spust));
		Assert.Equal(8, fo.strzaly);
		Assert.Equal("8", Scene.Find("strzaly_txt").guiText.text);
		Assert.Equal(1, opcje.strzalow);
		Assert.True(Playing(Scene.Find("klama")));
		Assert.True(Scene.Find("klama").animation.IsPlaying("gun_strzal"));
		Assert.True(Scene.Find("rekazpistoletem").animation.IsPlaying("rekazpistoletem_odrzut"));
		GameObject bullet = Assert.Single(Named("pocisk(Clone)"));
		Assert.True(bullet.activeSelf && !bullet.rigidbody.isKinematic);
		// The bullet is pushed along the template bullet's forward axis at 3,500,000. Only the z
		// part is compared, to zero decimal places.
		Assert.Equal((scene.pocisk.transform.forward * 3500000).z, bullet.rigidbody.addedForce.z, 0);

		// A second touch with no time passed fires nothing. The bullet is gone one second later.
		Touch(At(scene.spust));
		Assert.Equal(8, fo.strzaly);
		Engine.Run(1);
		Assert.False(bullet);
		// A touch 300 pixels above the zoom field does not fire. A two-finger touch on the
		// joystick field and the trigger does fire, bringing the count to 7.
		Touch(At(scene.polezoom) + new Vector2(0, 300));
		Assert.Equal(8, fo.strzaly);
		Touch(At(scene.joypole), At(scene.spust));
		Assert.Equal(7, fo.strzaly);
	}

	[Fact]
	public void TheLastRoundFlashesTheReloadHintAndAnEmptyGunClicks()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		// With one round left, the shot plays the last-shot clip and raises the reload hint's
		// alpha to 0.4. Over two seconds it fades back to 0.117.
		fo.strzaly = 1;
		GUITexture hint = Scene.Find("reload").guiTexture;
		Touch(At(scene.spust));
		Assert.True(Scene.Find("klama").animation.IsPlaying("gun_strzal_last"));
		Assert.Equal(0.4f, hint.color.a);
		Engine.Run(2);
		Assert.Equal(0.117f, hint.color.a);
		// With no rounds, a trigger touch only plays the empty-gun emitter and flashes the hint
		// again. No bullet spawns, and the shot count stays at 1.
		Touch(At(scene.spust));
		Assert.Equal(0, fo.strzaly);
		Assert.True(Playing(Scene.Find("pusty")));
		Assert.Equal(0.4f, hint.color.a);
		Assert.Empty(Named("pocisk(Clone)"));
		Assert.Equal(1, opcje.strzalow);
	}

	[Fact]
	public void ReloadRefillsAfterItsTimeAndIgnoresTapsUntilItsCycleEnds()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		fo.strzaly = 0;
		// An empty reload uses reload2_sound and the _last clips, and it refills only after more
		// than 3.4 seconds.
		Touch(At(scene.polereload));
		Assert.True(Playing(Scene.Find("reload2_sound")));
		Assert.True(Scene.Find("rekazpistoletem").animation.IsPlaying("rekazpistoletem_reload_last"));
		Assert.True(Scene.Find("klama").animation.IsPlaying("gun_reload_last"));
		Engine.Run(3.4f);
		Assert.Equal(0, fo.strzaly);
		// This tap falls inside the reload cycle and is ignored. The count reaches 9 by 3.6
		// seconds, and reload_sound never starts.
		Touch(At(scene.polereload));
		Engine.Run(0.2f);
		Assert.Equal(9, fo.strzaly);
		Assert.Equal("9", Scene.Find("strzaly_txt").guiText.text);
		Assert.False(Playing(Scene.Find("reload_sound")));
		Engine.Run(0.5f);
		// A partly empty gun reloads with reload_sound and the plain reload clip instead.
		fo.strzaly = 4;
		Touch(At(scene.polereload));
		Assert.True(Playing(Scene.Find("reload_sound")));
		Assert.True(Scene.Find("rekazpistoletem").animation.IsPlaying("rekazpistoletem_reload"));
	}

	[Fact]
	public void TheFirstHitOnABodyCountsItsPartAndLaterHitsCountNothing()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		GameObject zombie = Spawn(scene, "zombiak", Scene.Find("respawn2"));
		GameObject demon = Spawn(scene, "demon", Scene.Find("respawn4"));
		GameObject kobita = Spawn(scene, "kobita", Scene.Find("respawn6"));
		Engine.Frame();
		// Making the skin visible keeps the zombie alive after the kill until it goes off screen
		// (see the end of this test).
		Scene.Find("skora", zombie).renderer.isVisible = true;
		Scene.Find("ryk3", zombie).GetComponent<FMOD_StudioEventEmitter>().StartEvent();

		// The first head hit counts one kill, one headshot and one hit, and it casts
		// generator.iluchodzi to int, expecting 2. It stops the roar and plays exactly one of the
		// seven death emitters. It stops walking and animation, frees every rigidbody, turns off
		// the detectors and pushes the head with a force of 70,000.
		Hit(zombie, "glowa", scene.pocisk);
		Assert.Equal((1, 1, 1f, 2), (opcje.zabitych, opcje.headshot, opcje.trafiono, (int)generator.iluchodzi));
		Assert.Equal("1", Scene.Find("kills_licznik").guiText.text);
		Assert.False(Playing(Scene.Find("ryk3", zombie)));
		Assert.Single(Enumerable.Range(1, 7), i => Playing(Scene.Find("zabity" + i, zombie)));
		Assert.False(zombie.GetComponent<zombiak_idzie>().idz || zombie.animation.isPlaying);
		Assert.All(zombie.GetComponentsInChildren(typeof(Rigidbody)), rb => Assert.False(((Rigidbody)rb).isKinematic));
		Assert.False(Scene.Find("wykrywaczprzedni", zombie).activeSelf || Scene.Find("wykrywaczlewy", zombie).activeSelf);
		Assert.Equal(70000, Scene.Find("glowa", zombie).rigidbody.addedForce.magnitude, 0);
		GUITexture skull = Scene.Find("czaszka").guiTexture;
		Assert.True(Scene.Find("headshot").activeSelf);
		// On a headshot, the skull's green and blue go to 0. They return to 0.5, and the headshot
		// label hides, within 1.1 seconds.
		Assert.Equal((0f, 0f), (skull.color.g, skull.color.b));

		Hit(demon, "lyda_R", scene.pocisk);
		Hit(kobita, "reka_L", scene.pocisk);
		// A second hit on the dead zombie's chest adds nothing, so the totals are 3 kills from 3
		// hits and the torso count stays 0.
		Hit(zombie, "klata", scene.pocisk);
		Assert.Equal((3, 1, 0, 1, 1), (opcje.zabitych, opcje.headshot, opcje.torsoshot, opcje.handshot, opcje.legshot));
		Assert.Equal(3f, opcje.trafiono);

		Engine.Run(1.1f);
		Assert.False(Scene.Find("headshot").activeSelf);
		Assert.Equal((0.5f, 0.5f), (skull.color.g, skull.color.b));
		// The unseen demon and kobita are gone by 1.1 seconds. The visible zombie stays, then goes
		// within 0.6 seconds of becoming invisible.
		Assert.True(zombie && !demon && !kobita);
		Scene.Find("skora", zombie).renderer.isVisible = false;
		Engine.Run(0.6f);
		Assert.False(zombie);
	}

	[Fact]
	public void AStandingBodyBecomesARagdollAndGoesAfterNineSeconds()
	{
		GameScene scene = LoadGame();
		GameObject body = Scene.Make("stoi", typeof(Rigidbody), typeof(Animation));
		body.rigidbody.isKinematic = true;
		// The space-separated names make two child hit zones, noga and reka, each wired to the
		// kinematic body.
		Scene.Make("noga reka", body, typeof(Rigidbody), typeof(Collider), typeof(obrazenia_stoi));
		foreach (Component part in body.GetComponentsInChildren(typeof(obrazenia_stoi)))
			Scene.Wire(part, body, ("cialo", body));
		Engine.Frame();
		// A hit on any zone turns the whole body into a ragdoll and pushes the hit part with a
		// force of 80,000.
		Hit(body, "noga", scene.pocisk);
		Assert.All(body.GetComponentsInChildren(typeof(Rigidbody)), rb => Assert.False(((Rigidbody)rb).isKinematic));
		Assert.Equal(80000, Scene.Find("noga").rigidbody.addedForce.magnitude, 0);
		// After 7.1 seconds the parts get drag 2 and become triggers. The body is destroyed
		// between 7.1 and 9.1 seconds.
		Engine.Run(7.1f);
		Assert.Equal(2, Scene.Find("reka").rigidbody.drag);
		Assert.True(Scene.Find("reka").collider.isTrigger);
		Assert.True(body);
		Engine.Run(2);
		Assert.False(body);
	}

	[Fact]
	public void BloodAndSparksScaleWithDistanceAndStayOffWithoutBlood()
	{
		GameScene scene = LoadGame();
		Engine.Frame();
		// The bullet sits at z = 10. At that distance the blood splash is scaled to 5 and the
		// spark to 2.
		GameObject bullet = (GameObject)UnityEngine.Object.Instantiate(scene.pocisk, new Vector3(0, 0, 10), Quaternion.identity);
		bullet.SetActive(true);
		GameObject arm = Scene.Make("ramie", typeof(Collider)), wall = Scene.Make("mur", typeof(Collider));
		arm.tag = "zombie_rece";
		wall.tag = "city_reszta";
		// Messages are sent straight to the bullet's trigger handler, so no physics step is
		// needed. The tag decides the effect: zombie_rece gives blood, and city_reszta gives
		// sparks.
		bullet.SendMessage("OnTriggerEnter", arm.collider);
		GameObject splash = Assert.Single(Named("krewbaza(Clone)"));
		Assert.True(splash.activeSelf && splash.animation.IsPlaying("krew_prysk"));
		Assert.Equal((5f, 5f), (splash.transform.localScale.x, splash.transform.localScale.y));
		bullet.SendMessage("OnTriggerEnter", wall.collider);
		GameObject spark = Assert.Single(Named("iskrabaza(Clone)"));
		Assert.True(spark.animation.IsPlaying("iskra_prysk"));
		Assert.Equal(2f, spark.transform.localScale.x);
		// Both effects are destroyed within 0.14 seconds.
		Engine.Run(0.14f);
		Assert.False(splash || spark);

		// With blood off, neither effect spawns, including the spark from the wall.
		opcje.czykrew = false;
		bullet.SendMessage("OnTriggerEnter", arm.collider);
		bullet.SendMessage("OnTriggerEnter", wall.collider);
		Assert.Empty(Named("krewbaza(Clone)").Concat(Named("iskrabaza(Clone)")));
	}

	[Fact]
	public void TheArrowGoesWhenItEntersAnEnemy()
	{
		GameObject arrow = Scene.Make("strzalka", typeof(strzalka_znika));
		GameObject wall = Scene.Make("mur", typeof(Collider)), leg = Scene.Make("noga", typeof(Collider));
		// A city-tagged wall leaves the arrow in place. A zombie_nogi-tagged leg removes it within
		// one frame.
		wall.tag = "city";
		leg.tag = "zombie_nogi";
		arrow.SendMessage("OnTriggerEnter", wall.collider);
		Engine.Frame();
		Assert.True(arrow);
		arrow.SendMessage("OnTriggerEnter", leg.collider);
		Engine.Frame();
		Assert.False(arrow);
	}

	[Fact]
	public void TheSoundStopStopsAllTwentyTwoEmitters()
	{
		const string names = "pusty_shot reload reload2 ryk1 ryk2 ryk3 ryk4 ryk5 ryk6 ryk7 ryk8 ryk9 shot zabity1 zabity2 zabity3 zabity4 zabity5 zabity6 zabity7 zombiak_oddech zombiak_atak1";
		// One call makes one emitter object per space-separated name, and each is started before
		// the stop message.
		Scene.Make(names, typeof(FMOD_StudioEventEmitter));
		GameObject[] emitters = names.Split(' ').Select(n => Scene.Find(n)).ToArray();
		foreach (GameObject e in emitters) e.GetComponent<FMOD_StudioEventEmitter>().StartEvent();
		GameObject stopper = Scene.Make("dzwiekistop");
		Scene.Wire(stopper.AddComponent<gra_dzwiekistop>());
		// A single "aaa" message to the stopper must stop every emitter in the list. The length
		// check guards against the list losing a name.
		stopper.SendMessage("aaa");
		Assert.Equal(22, emitters.Length);
		Assert.DoesNotContain(emitters, Playing);
	}
}
