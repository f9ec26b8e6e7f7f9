/*
 * Restart button for the pause menu. On click it adds this run's kills to the saved total, fades
 * the background music, unpauses and hides the pause menu. Outside scene 3 it also scores the run,
 * saves any new records in PlayerPrefs and briefly shows the results panel. It then reloads the
 * current scene. Run stats come from static opcje fields, and fadeout runs alongside the main
 * coroutine.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class joy_menu_restart : MonoBehaviour
{
	public GameObject przyciemnienie;
	public GameObject wyniki;
	public AudioSource tlo;
	public GameObject menu_pauza;
	public GameObject x;
	public GameObject tytul;
	public float roboczy;
	/// <summary>
	/// Set only when this run beats the stored record; together with rekordpkt it picks which
	/// record notice is shown.
	/// </summary>
	public bool rekordkills;
	public bool rekordpkt;
	public GameObject rekord_info_kills;
	public GameObject rekord_info_pkt;
	public GameObject rekord_info_duble;

	public virtual IEnumerator OnMouseDown()
	{
		PlayerPrefs.SetInt("pokazanyshare", 0);
		PlayerPrefs.SetInt("total", PlayerPrefs.GetInt("total") + opcje.zabitych);
		gra_koniec_menu.wychodzi = true;
		StartCoroutine(fadeout());
		// Time scale is restored first because the WaitForSeconds delays below run on scaled time
		// and would never finish while paused at zero.
		Time.timeScale = 1;
		menu_pauza.animation.Play("pauza_ukryj");
		// Scene index 3 skips scoring and the results panel and goes straight to the dim and
		// reload.
		if (Application.loadedLevel != 3)
		{
			if (opcje.strzalow > 0)
			{
				opcje.celownosc = opcje.trafiono / opcje.strzalow * 100;
			}
			// The score is 15 per kill, plus 9/5/3/2 per head/torso/hand/leg hit, plus kills times
			// the accuracy percent over 100, floored. For example, 10 kills, 4/3/1/2 hits and 50%
			// give 150+36+15+3+4+5 = 213.
			roboczy = Mathf.Floor((opcje.zabitych * 15) + (opcje.headshot * 9) + (opcje.torsoshot * 5) + (opcje.handshot * 3) + (opcje.legshot * 2) + Mathf.Floor((opcje.zabitych * opcje.celownosc) / 100));
			if (opcje.zabitych > PlayerPrefs.GetInt("kills_kills"))
			{
				rekordkills = true;
				PlayerPrefs.SetInt("kills_kills", opcje.zabitych);
				PlayerPrefs.SetInt("kills_headshots", opcje.headshot);
				PlayerPrefs.SetInt("kills_torsoshots", opcje.torsoshot);
				PlayerPrefs.SetInt("kills_handshots", opcje.handshot);
				PlayerPrefs.SetInt("kills_legshots", opcje.legshot);
				PlayerPrefs.SetInt("kills_celnosc", (int)Mathf.Floor(opcje.trafiono / opcje.strzalow * 100));
				PlayerPrefs.SetInt("kills_total", (int)roboczy);
			}
			if (roboczy > PlayerPrefs.GetInt("pkt_total"))
			{
				rekordpkt = true;
				PlayerPrefs.SetInt("pkt_kills", opcje.zabitych);
				PlayerPrefs.SetInt("pkt_headshots", opcje.headshot);
				PlayerPrefs.SetInt("pkt_torsoshots", opcje.torsoshot);
				PlayerPrefs.SetInt("pkt_handshots", opcje.handshot);
				PlayerPrefs.SetInt("pkt_legshots", opcje.legshot);
				PlayerPrefs.SetInt("pkt_celnosc", (int)Mathf.Floor(opcje.trafiono / opcje.strzalow * 100));
				PlayerPrefs.SetInt("pkt_total", (int)roboczy);
			}
			wyniki.SetActive(true);
			x = GameObject.Find("headshots_w");
			x.guiText.text = opcje.headshot.ToString();
			x = GameObject.Find("torsoshots_w");
			x.guiText.text = opcje.torsoshot.ToString();
			x = GameObject.Find("handshots_w");
			x.guiText.text = opcje.handshot.ToString();
			x = GameObject.Find("legshots_w");
			x.guiText.text = opcje.legshot.ToString();
			if (opcje.strzalow > 0)
			{
				opcje.celownosc = opcje.trafiono / opcje.strzalow * 100;
			}
			x = GameObject.Find("celnosc_w");
			x.guiText.text = (Mathf.Floor(opcje.celownosc).ToString() + "%");
			x = GameObject.Find("kills_w");
			x.guiText.text = opcje.zabitych.ToString();
			opcje.total = (opcje.zabitych * 15) + (opcje.headshot * 9) + (opcje.torsoshot * 5) + (opcje.handshot * 3) + (opcje.legshot * 2) + Mathf.Floor((opcje.zabitych * opcje.celownosc) / 100);
			x = GameObject.Find("total_w");
			x.guiText.text = Mathf.Floor(opcje.total).ToString();
			tytul.guiText.text = "You ran away";
			// Beating both records shows the combined notice and highlights the kill and total
			// rows; otherwise each record lights only its own rows.
			if (rekordkills && rekordpkt)
			{
				rekord_info_duble.SetActive(true);
				podswietl("kills");
				podswietl("kills_w");
				podswietl("kills_p");
				podswietl("total");
				podswietl("total_w");
			}
			else
			{
				if (rekordkills)
				{
					rekord_info_kills.SetActive(true);
					podswietl("kills");
					podswietl("kills_w");
					podswietl("kills_p");
				}
				if (rekordpkt)
				{
					rekord_info_pkt.SetActive(true);
					podswietl("total");
					podswietl("total_w");
				}
			}
			wyniki.animation.Play("wyniki_pokaz_szybko");
			yield return new WaitForSeconds(3);
			wyniki.animation.Play("wyniki_schowaj_szybko");
			yield return new WaitForSeconds(0.5f);
		}
		// Every scene ends here: dim, wait a second, then reload the same scene index.
		przyciemnienie.animation.Play("przyciemnienie_stop");
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Application.loadedLevel);
	}

	private void podswietl(string nazwa)
	{
		x = GameObject.Find(nazwa);
		x.guiText.color = Color.red;
		Color kolor = x.guiText.color;
		kolor.a = 1;
		x.guiText.color = kolor;
	}

	/// <summary>
	/// Lowers the background volume by 0.01 every 0.1 s until it reaches zero; from full volume
	/// that is about 100 steps, roughly 10 seconds.
	/// </summary>
	public virtual IEnumerator fadeout()
	{
		while (tlo.audio.volume > 0)
		{
			tlo.audio.volume -= 0.01f;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
