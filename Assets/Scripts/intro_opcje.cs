/*
 * Sets up a play session from saved preferences. Awake applies the quality level and clears the
 * exit flag. Start plays the intro animations, zeroes the static hit and shot counters, applies
 * the gyro, vibration and blood settings, chooses and sizes the crosshair, and starts fadein. The
 * counters and flags are static, so each holds one shared value until Start resets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public partial class intro_opcje : MonoBehaviour
{
    public static int zabitych;

	public static int headshot;

	public static int torsoshot;

	public static int handshot;

	public static int legshot;

	public static float trafiono;

	public static float strzalow;

	public static float celownosc;

	public static bool uderzyl;

	public static float total;

	public AudioSource tlo;

	public GameObject celownik;

	public GameObject celownik1;

	public GameObject celownik2;

	public GameObject celownik3;

	public GameObject celownik4;

	public GameObject celownik5;

	public GameObject celownik6;

	public GameObject kamerabank;

	public GameObject rekazpistoletem;

	public GameObject przyciemnienie;

	public GameObject przyciski;

	public GameObject joypole;

	public bool czygyro;

	public static bool czywibra;

	public static bool czykrew;

	public AudioSource sercebaza;

	public AudioSource oddechbaza;

	public float zyciowa;

	public bool sercewali;

	public bool szybkodycha;

	public virtual void Awake()
	{
		// The stored quality choice is lowered by one before use, so a saved 1 selects quality
		// level 0.
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("grafa") - 1);
		// The flag is cleared here, before Start launches fadein, so that a value still set from a
		// previous exit does not cut the new fade-in short.
		gra_koniec_menu.wychodzi = false;
	}

	public virtual void Start()
	{
		sercewali = false;
		szybkodycha = false;
		kamerabank.animation.Play("kamera_tutorial");
		przyciemnienie.animation.Play("przyciemnienie_tutorial");
		przyciski.animation.Play("przyciski_pokaz_tutorial");
		rekazpistoletem.animation.Play("rekazpistoletem_pokaz");
		StartCoroutine(fadein());
		uderzyl = false;
		zabitych = 0;
		headshot = 0;
		torsoshot = 0;
		handshot = 0;
		legshot = 0;
		strzalow = 0;
		trafiono = 0;
		total = 0;
		// Any nonzero saved value turns gyro mode on, and gyro mode hides the touch joystick area.
		if (PlayerPrefs.GetInt("czygyro") == 0)
			czygyro = false;
		else
			czygyro = true;
		if (czygyro)
			joypole.SetActive(false);
		// Vibration and blood are turned on only by a stored value of exactly 1; any other value
		// turns them off.
		if (PlayerPrefs.GetInt("czyvibra") == 1)
			czywibra = true;
		else
			czywibra = false;
		if (PlayerPrefs.GetInt("czykrew") == 1)
			czykrew = true;
		else
			czykrew = false;
		// A value from 1 to 6 shows exactly one crosshair variant and hides the other five. Any
		// other value leaves all six as they are in the scene.
		int wybranyCelownik = PlayerPrefs.GetInt("celownik");
		if (wybranyCelownik == 1)
		{
			celownik1.SetActive(true);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (wybranyCelownik == 2)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(true);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (wybranyCelownik == 3)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(true);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (wybranyCelownik == 4)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(true);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (wybranyCelownik == 5)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(true);
			celownik6.SetActive(false);
		}
		else if (wybranyCelownik == 6)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(true);
		}
		// A size setting from 1 to 10 gives the same x and y scale of 0.5 plus 0.1 per step; for
		// example, 3 gives 0.8. The z scale is kept, and any other value leaves the scale
		// unchanged.
		int rozmiarCelownika = PlayerPrefs.GetInt("celownikz");
		Vector3 skala;
		if (rozmiarCelownika == 1)
		{
			skala = celownik.transform.localScale;
			skala.x = 0.6f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.6f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 2)
		{
			skala = celownik.transform.localScale;
			skala.x = 0.7f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.7f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 3)
		{
			skala = celownik.transform.localScale;
			skala.x = 0.8f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.8f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 4)
		{
			skala = celownik.transform.localScale;
			skala.x = 0.9f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.9f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 5)
		{
			skala = celownik.transform.localScale;
			skala.x = 1f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 6)
		{
			skala = celownik.transform.localScale;
			skala.x = 1.1f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.1f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 7)
		{
			skala = celownik.transform.localScale;
			skala.x = 1.2f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.2f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 8)
		{
			skala = celownik.transform.localScale;
			skala.x = 1.3f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.3f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 9)
		{
			skala = celownik.transform.localScale;
			skala.x = 1.4f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.4f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiarCelownika == 10)
		{
			skala = celownik.transform.localScale;
			skala.x = 1.5f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.5f;
			celownik.transform.localScale = skala;
		}
	}

	/// <summary>
	/// After one second, raises the background volume by 0.001 every 0.1 s until it reaches the
	/// saved setting times 0.02. For example, a setting of 50 gives a target of 1.0, which takes
	/// about 100 s from silence. A setting of zero skips the fade, and the exit flag ends it early.
	/// </summary>
	public virtual IEnumerator fadein()
	{
		yield return new WaitForSeconds(1f);
		if (PlayerPrefs.GetInt("audio_tlo") > 0)
			while (tlo.audio.volume < PlayerPrefs.GetInt("audio_tlo") * 0.02f)
			{
				tlo.audio.volume = tlo.audio.volume + 0.001f;
				yield return new WaitForSeconds(0.1f);
				if (gra_koniec_menu.wychodzi)
					break;
			}
	}
}
