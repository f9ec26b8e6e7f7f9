/*
 * Runs the exit sequence for a pause menu as a mouse-down coroutine. It saves two flags and the
 * running kill total to PlayerPrefs, restores time, hides the pause menu and starts a music fade.
 * Outside level 3 it then scores the session from the static counters in opcje and updates two
 * separate best-run records in PlayerPrefs, one for most kills and one for highest points. It also
 * fills result labels found by name and turns red the labels of any beaten record. The results
 * panel shows for 3 seconds and hides, then the dimmer animation plays and level 0 loads a second
 * later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class joy_menu_main : MonoBehaviour{
	public GameObject przyciemnienie;
	public GameObject wyniki;
	public AudioSource tlo;
	public GameObject menu_pauza;
	public GameObject x;
	public GameObject tytul;
	public GameObject gracz_wykr;
	public float roboczy;
	public bool rekordkills;
	public bool rekordpkt;
	public GameObject rekord_info_kills;
	public GameObject rekord_info_pkt;
	public GameObject rekord_info_duble;
	
	/// <summary>
	/// Returning IEnumerator lets Unity run OnMouseDown as a coroutine, so the waits below pause
	/// only this sequence, not the frame.
	/// </summary>
	public virtual IEnumerator OnMouseDown (){
		PlayerPrefs.SetInt("pokazanyshare",0);
		PlayerPrefs.SetInt("pominintro",1);
		// Adds this session's kills to the stored running total; a missing key reads as 0.
		PlayerPrefs.SetInt("total",PlayerPrefs.GetInt("total") + opcje.zabitych);
		gra_koniec_menu.wychodzi = true;
		StartCoroutine(fadeout());
		// WaitForSeconds counts scaled time, so if timeScale stayed at 0 from the pause the waits
		// below would never finish.
		Time.timeScale = 1;
		menu_pauza.animation.Play("pauza_ukryj");
		// On level 3, scoring and the results panel are skipped and the code goes straight to the
		// dimmer and the level load.
		if(Application.loadedLevel != 3){
			if(opcje.strzalow > 0) opcje.celownosc = opcje.trafiono / opcje.strzalow * 100;
			// Points: 15 per kill, 9/5/3/2 per head/torso/hand/leg hit, plus kills times accuracy
			// over 100, floored. Example: 10 kills, 4/3/1/2 hits and 50% accuracy give
			// 150+36+15+3+4+5 = 213.
			roboczy = Mathf.Floor(opcje.zabitych * 15 + opcje.headshot * 9 + opcje.torsoshot * 5 + opcje.handshot * 3 + opcje.legshot * 2 + Mathf.Floor(opcje.zabitych * opcje.celownosc / 100));
			// A missing key reads as 0, so on the first run any kill count above zero sets a
			// record.
			if(opcje.zabitych > PlayerPrefs.GetInt("kills_kills")){
				rekordkills = true;
				PlayerPrefs.SetInt("kills_kills",opcje.zabitych);
				PlayerPrefs.SetInt("kills_headshots",opcje.headshot);
				PlayerPrefs.SetInt("kills_torsoshots",opcje.torsoshot);
				PlayerPrefs.SetInt("kills_handshots",opcje.handshot);
				PlayerPrefs.SetInt("kills_legshots",opcje.legshot);
				PlayerPrefs.SetInt("kills_celnosc",Mathf.FloorToInt(opcje.trafiono / opcje.strzalow * 100));
				PlayerPrefs.SetInt("kills_total",(int)roboczy);
			}
			// The points record is judged on its own, so one run can beat both records.
			if(roboczy > PlayerPrefs.GetInt("pkt_total")){
				rekordpkt = true;
				Debug.Log(PlayerPrefs.GetInt("pkt_total"));
				Debug.Log(Mathf.Floor(opcje.zabitych * 15 + opcje.headshot * 9 + opcje.torsoshot * 5 + opcje.handshot * 3 + opcje.legshot * 2 + Mathf.Floor(opcje.zabitych * opcje.celownosc / 100)));
				PlayerPrefs.SetInt("pkt_kills",opcje.zabitych);
				PlayerPrefs.SetInt("pkt_headshots",opcje.headshot);
				PlayerPrefs.SetInt("pkt_torsoshots",opcje.torsoshot);
				PlayerPrefs.SetInt("pkt_handshots",opcje.handshot);
				PlayerPrefs.SetInt("pkt_legshots",opcje.legshot);
				PlayerPrefs.SetInt("pkt_celnosc",Mathf.FloorToInt(opcje.trafiono / opcje.strzalow * 100));
				PlayerPrefs.SetInt("pkt_total",(int)roboczy);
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
			if(opcje.strzalow > 0) opcje.celownosc = opcje.trafiono / opcje.strzalow * 100;
			x = GameObject.Find("celnosc_w");
			x.guiText.text = Mathf.Floor(opcje.celownosc).ToString() + "%";
			x = GameObject.Find("kills_w");
			x.guiText.text = opcje.zabitych.ToString();
			// Same formula as roboczy; this value feeds the displayed total.
			opcje.total = opcje.zabitych * 15 + opcje.headshot * 9 + opcje.torsoshot * 5 + opcje.handshot * 3 + opcje.legshot * 2 + Mathf.Floor(opcje.zabitych * opcje.celownosc / 100);
			x = GameObject.Find("total_w");
			x.guiText.text = Mathf.Floor(opcje.total).ToString();
			tytul.guiText.text = "You ran away";
			Color kolor;
			// When both records are beaten, only the combined notice is shown, not the two single
			// ones.
			if(rekordkills && rekordpkt){
				rekord_info_duble.SetActive(true);
				x = GameObject.Find("kills");
				x.guiText.color = Color.red;
				kolor = x.guiText.color;
				kolor.a = 1;
				x.guiText.color = kolor;
				x = GameObject.Find("kills_w");
				x.guiText.color = Color.red;
				kolor = x.guiText.color;
				kolor.a = 1;
				x.guiText.color = kolor;
				x = GameObject.Find("kills_p");
				x.guiText.color = Color.red;
				kolor = x.guiText.color;
				kolor.a = 1;
				x.guiText.color = kolor;
				x = GameObject.Find("total");
				x.guiText.color = Color.red;
				kolor = x.guiText.color;
				kolor.a = 1;
				x.guiText.color = kolor;
				x = GameObject.Find("total_w");
				x.guiText.color = Color.red;
				kolor = x.guiText.color;
				kolor.a = 1;
				x.guiText.color = kolor;
			}
			else{
				if(rekordkills){
					rekord_info_kills.SetActive(true);
					x = GameObject.Find("kills");
					x.guiText.color = Color.red;
					kolor = x.guiText.color;
					kolor.a = 1;
					x.guiText.color = kolor;
					x = GameObject.Find("kills_w");
					x.guiText.color = Color.red;
					kolor = x.guiText.color;
					kolor.a = 1;
					x.guiText.color = kolor;
					x = GameObject.Find("kills_p");
					x.guiText.color = Color.red;
					kolor = x.guiText.color;
					kolor.a = 1;
					x.guiText.color = kolor;
				}
				if(rekordpkt){
					rekord_info_pkt.SetActive(true);
					x = GameObject.Find("total");
					x.guiText.color = Color.red;
					kolor = x.guiText.color;
					kolor.a = 1;
					x.guiText.color = kolor;
					x = GameObject.Find("total_w");
					x.guiText.color = Color.red;
					kolor = x.guiText.color;
					kolor.a = 1;
					x.guiText.color = kolor;
				}
			}
			wyniki.animation.Play("wyniki_pokaz_szybko");
			yield return new WaitForSeconds(3);
			wyniki.animation.Play("wyniki_schowaj_szybko");
			yield return new WaitForSeconds(0.5f);
		}
		przyciemnienie.animation.Play("przyciemnienie_stop");
		yield return new WaitForSeconds(1);
		Application.LoadLevel(0);
	}
	
	public virtual IEnumerator fadeout (){
		// Lowers volume by 0.01 every 0.1 s, so going from 1 to 0 takes about 10 s.
		while(tlo.audio.volume > 0){
			tlo.audio.volume -= 0.01f;
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	public virtual void Main (){
	}
}
