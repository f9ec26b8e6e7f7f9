/*
 * Runs one round of a wave shooter: it spawns enemies at random points with rising speed and
 * falling delays, regenerates the player's health, detects game over, then saves records and plays
 * an animated results screen. Start drives the spawn loop and launches czyzyje, which polls the
 * static zycie and, when it drops below 1, sets koniecgry and starts wyswietlwyniki. The spawn
 * loop and czyzyje both stop once they see koniecgry. The three nowy_ methods read miejsce,
 * faktspeed and glownyspeed, which Start sets just before calling them, and they raise iluchodzi,
 * which Start's throttle reads. Scoring reads counters from opcje and writes records to
 * PlayerPrefs.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class generator : MonoBehaviour
{

/// <summary>
/// Enemy prefabs to clone. zombiak is also one of the six possible spawn anchors in Start.
/// </summary>
public GameObject zombiak;
public GameObject kobita;
public GameObject demon;
/// <summary>
/// Base delay in seconds between spawns. It starts at 4 and shrinks a little after every spawn, and
/// Start scales it by a random factor of 0.9 to 1.4 before each wait.
/// </summary>
public float czas;
/// <summary>
/// Shared global speed. It drives both the animation playback rate and, through faktspeed, the
/// choice of clip. Being static, it keeps its value across scene loads, so Start resets it to 2.
/// </summary>
[NonSerialized]
public static float glownyspeed;
/// <summary>
/// Speed for the enemy being spawned now: glownyspeed times a random 0.7 to 1.1. It only selects
/// which animation clip plays; the clip's rate comes from glownyspeed.
/// </summary>
public float faktspeed;
/// <summary>
/// Player health, shared statically. Start resets it to 100, regeneruj raises it, and czyzyje ends
/// the game when it falls below 1.
/// </summary>
[NonSerialized]
public static int zycie;
public GameObject respawn2;
public GameObject respawn3;
public GameObject respawn4;
public GameObject respawn5;
public GameObject respawn6;
/// <summary>
/// Spawn anchor picked for the current enemy; the nowy_ methods copy its position and rotation.
/// </summary>
public GameObject miejsce;
public GameObject pad;
public GameObject info;
/// <summary>
/// Set once by czyzyje on death; it stops the spawn loop and the death check.
/// </summary>
public bool koniecgry;
public GameObject kamera;
public GameObject wyniki;
/// <summary>
/// Scratch reference reused by each GameObject.Find in the results screen.
/// </summary>
public GameObject x;
public GameObject zyciepasek;
/// <summary>
/// Guard that keeps more than one regeneruj coroutine from running at a time.
/// </summary>
public bool odnawiam;
/// <summary>
/// Reused work value: first the round score used for records, then the animated counter. The score
/// is fully written to PlayerPrefs before it is overwritten.
/// </summary>
public float roboczy;
/// <summary>
/// Target value for the accuracy and total count-up loops.
/// </summary>
public float roboczy2;
public GameObject pot_glowa;
public GameObject pot_tlow;
public GameObject pot_rece;
public GameObject pot_nogi;
public GameObject celownik;
public FMOD_StudioEventEmitter cos;
/// <summary>
/// Set when this round beat the stored kill count or score; they pick which record banner shows at
/// the end.
/// </summary>
public bool rekordkills = false;
public bool rekordpkt = false;
public GameObject rekord_info_kills;
public GameObject rekord_info_pkt;
public GameObject rekord_info_duble;
/// <summary>
/// Count of spawned enemies. Start waits while it is above 3, so a spawn only happens when at most
/// three are counted.
/// </summary>
[NonSerialized]
public static byte iluchodzi;
 
 
	
/// <summary>
/// Each pass spawns one enemy and then waits. Speed grows 1.5% and delay shrinks 0.5% per spawn
/// until speed reaches 4.2; from 2 that takes about 50 spawns, leaving the delay near 4 × 0.995^50
/// ≈ 3.1 s. After that, growth slows to 0.6% and 0.2%.
/// </summary>
public IEnumerator Start (){
		// These resets must come before czyzyje starts, or it could see stale health and end the
		// round at once.
		iluchodzi = 0;
		koniecgry = false;
		czas = 4f;
		glownyspeed = 2;
		zycie = 100;
		rekordkills = false;
		rekordpkt = false;
		StartCoroutine(czyzyje ());
		// The huge count only bounds the loop. The real exit is the break when koniecgry is true
		// at the top of a pass, so a spawn already waiting out its delay finishes before the loop
		// stops.
		for (int i=0; i<500050; i++) {
		if (koniecgry == false) {
		if (glownyspeed < 4.2f) {
		glownyspeed = glownyspeed * 1.015f;
		czas = czas * 0.995f; }else{
		glownyspeed = glownyspeed * 1.006f;
		czas = czas* 0.998f;} 
		// Regeneration is only triggered here, once per spawn, so healing starts at the next spawn
		// after damage rather than at the moment of damage.
		if (zycie < 100 && odnawiam == false) {StartCoroutine(regeneruj ());}
		// Throttle: while more than three enemies are counted, it rechecks every 3 seconds and
		// spawns nothing.
		while (iluchodzi > 3) {
		yield return new WaitForSeconds(3);
		}
		// The int overload of Random.Range excludes its upper bound, so punkt is 1 to 6 and every
		// branch below can be hit.
		var punkt = UnityEngine.Random.Range(1, 7);
	 if (punkt == 1 ) {miejsce = zombiak;}
      if (punkt == 2 ) {miejsce = respawn2;}
	 if (punkt == 3 ) {miejsce = respawn3;}
	 if (punkt == 4 ) {miejsce = respawn4;}
	  if (punkt == 5 ) {miejsce = respawn5;}
	   if (punkt == 6 ) {miejsce = respawn6;}
	   
		// Example: with glownyspeed 2, faktspeed falls in 1.4 to 2.2, so every early nowy_kobita
		// uses the walking clip.
		faktspeed = glownyspeed * UnityEngine.Random.Range(0.7f,1.1f);
		// Range(1, 4) yields 1 to 3, so each enemy type has an equal chance.
		var rodzaj = UnityEngine.Random.Range(1, 4);
		if (rodzaj == 1 ){nowy_kobita ();}
		if (rodzaj == 2 ){nowy_demon ();}
		if (rodzaj == 3 ){nowy_zombi ();}
		yield return new WaitForSeconds (czas * UnityEngine.Random.Range(0.9f,1.4f));
		}else {break;}
		}
}
 
/// <summary>
/// Polls health every 3 seconds, so game over can lag death by up to 3 s. It starts the results
/// coroutine once, then exits on the next pass because koniecgry is set.
/// </summary>
public IEnumerator czyzyje (){
for (int i=0; i<500050; i++) {
		if (koniecgry == false) {
		if (zycie < 1f) {
		koniecgry = true;
		StartCoroutine(wyswietlwyniki ());
		}
		 yield return new WaitForSeconds (3);
		}else {break;}
		}
}
 
/// <summary>
/// Saves stats and records, then plays the results screen. Each category turns its label, value
/// (_w) and _p texts red, counts the value up from 0, then returns them to white. Alpha is set by
/// copying the Color, changing a, and assigning it back, because Color is a struct held by value.
/// </summary>
public IEnumerator wyswietlwyniki () {
	// GetInt returns 0 for a missing key, so the info popup runs only on the first game over;
	// after that the key is 1.
	if (PlayerPrefs.GetInt("pomininfo") == 0) {
	PlayerPrefs.SetInt("pomininfo",1);
	StartCoroutine(infooshare ());
	}
	PlayerPrefs.SetInt("total", PlayerPrefs.GetInt("total") + opcje.zabitych);
	if (opcje.strzalow > 0){
	// Accuracy as a percentage; this guard skips it when no shots were fired, leaving the previous
	// value.
	opcje.celownosc = (opcje.trafiono / opcje.strzalow)*100;
	}
	// Score = 15 per kill, 9/5/3/2 per head/torso/hand/leg hit, plus kills × accuracy% floored.
	// Example: 10 kills, 4 head, 3 torso, 2 hand, 1 leg, 50% accuracy gives 150+36+15+6+2+5 = 214.
	roboczy = Mathf.Floor(opcje.zabitych * 15 + opcje.headshot * 9 + opcje.torsoshot * 5 + opcje.handshot * 3 + opcje.legshot * 2 + Mathf.Floor(opcje.zabitych* opcje.celownosc/100));
	// The kill record and the score record are checked separately; each stores a full stat
	// breakdown under its own key prefix, and both can be set in one round.
	if (opcje.zabitych > PlayerPrefs.GetInt("kills_kills"))
	{rekordkills = true;
	PlayerPrefs.SetInt("kills_kills",opcje.zabitych);
	PlayerPrefs.SetInt("kills_headshots",opcje.headshot);
	PlayerPrefs.SetInt("kills_torsoshots",opcje.torsoshot);
	PlayerPrefs.SetInt("kills_handshots",opcje.handshot);
	PlayerPrefs.SetInt("kills_legshots",opcje.legshot);
	PlayerPrefs.SetInt("kills_celnosc",(int)Mathf.Floor(opcje.trafiono / opcje.strzalow*100));
	PlayerPrefs.SetInt("kills_total",(int)roboczy);
	}
	if (roboczy > PlayerPrefs.GetInt("pkt_total"))
	{rekordpkt = true;
	PlayerPrefs.SetInt("pkt_kills",opcje.zabitych);
	PlayerPrefs.SetInt("pkt_headshots",opcje.headshot);
	PlayerPrefs.SetInt("pkt_torsoshots",opcje.torsoshot);
	PlayerPrefs.SetInt("pkt_handshots",opcje.handshot);
	PlayerPrefs.SetInt("pkt_legshots",opcje.legshot);
	PlayerPrefs.SetInt("pkt_celnosc",(int)Mathf.Floor(opcje.trafiono / opcje.strzalow*100));
	PlayerPrefs.SetInt("pkt_total",(int)roboczy);
	}
	// The pause lets the end of play settle before the panel slides in; the 4 s wait lets its
	// animation finish before counting starts.
	yield return new WaitForSeconds (3);
	wyniki.SetActive(true);
	wyniki.animation.Play("wyniki_pokaz");
	yield return new WaitForSeconds (4);
	x = GameObject.Find("headshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_glowa.guiTexture.color = Color.red;
	{Color k = pot_glowa.guiTexture.color; k.a = 0.6f; pot_glowa.guiTexture.color = k;}
	roboczy = 0;
	// x is re-pointed at the _w text because the last Find left it on the _p text; only the value
	// text shows the count.
	x = GameObject.Find("headshots_w");
	// Counts up by one every 0.02 s, so 50 headshots take about 1 s. A value of 0 skips the loop
	// and leaves the text unchanged.
	while (roboczy < opcje.headshot) 
	{
	yield return new WaitForSeconds(0.02f);
	roboczy = roboczy + 1;
	x.guiText.text = roboczy + "";
	}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("headshots");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_w");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_p");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_glowa.guiTexture.color = Color.white;
	{Color k = pot_glowa.guiTexture.color; k.a = 0.6f; pot_glowa.guiTexture.color = k;}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("torsoshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_tlow.guiTexture.color = Color.red;
	{Color k = pot_tlow.guiTexture.color; k.a = 0.6f; pot_tlow.guiTexture.color = k;}
	roboczy = 0;
	x = GameObject.Find("torsoshots_w");
	while (roboczy < opcje.torsoshot) 
	{
	yield return new WaitForSeconds(0.02f);
	roboczy = roboczy + 1;
	x.guiText.text = roboczy + "";
	}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("torsoshots");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_w");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_p");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_tlow.guiTexture.color = Color.white;
	{Color k = pot_tlow.guiTexture.color; k.a = 0.6f; pot_tlow.guiTexture.color = k;}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("handshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_rece.guiTexture.color = Color.red;
	{Color k = pot_rece.guiTexture.color; k.a = 0.6f; pot_rece.guiTexture.color = k;}
	roboczy = 0;
	x = GameObject.Find("handshots_w");
	while (roboczy < opcje.handshot) 
	{
	yield return new WaitForSeconds(0.02f);
	roboczy = roboczy + 1;
	x.guiText.text = roboczy + "";
	}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("handshots");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_w");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_p");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_rece.guiTexture.color = Color.white;
	{Color k = pot_rece.guiTexture.color; k.a = 0.6f; pot_rece.guiTexture.color = k;}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("legshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_nogi.guiTexture.color = Color.red;
	{Color k = pot_nogi.guiTexture.color; k.a = 0.6f; pot_nogi.guiTexture.color = k;}
	roboczy = 0;
	x = GameObject.Find("legshots_w");
	while (roboczy < opcje.legshot) 
	{
	yield return new WaitForSeconds(0.02f);
	roboczy = roboczy + 1;
	x.guiText.text = roboczy + "";
	}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("legshots");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_w");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_p");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_nogi.guiTexture.color = Color.white;
	{Color k = pot_nogi.guiTexture.color; k.a = 0.6f; pot_nogi.guiTexture.color = k;}
	yield return new WaitForSeconds(0.3f);
	// All four body icons turn red during the kill count, since every kill adds to it regardless
	// of hit zone.
	pot_glowa.guiTexture.color = Color.red;
	{Color k = pot_glowa.guiTexture.color; k.a = 0.6f; pot_glowa.guiTexture.color = k;}
	pot_tlow.guiTexture.color = Color.red;
	{Color k = pot_tlow.guiTexture.color; k.a = 0.6f; pot_tlow.guiTexture.color = k;}
	pot_rece.guiTexture.color = Color.red;
	{Color k = pot_rece.guiTexture.color; k.a = 0.6f; pot_rece.guiTexture.color = k;}
	pot_nogi.guiTexture.color = Color.red;
	{Color k = pot_nogi.guiTexture.color; k.a = 0.6f; pot_nogi.guiTexture.color = k;}
	x = GameObject.Find("kills");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	roboczy = 0;
	x = GameObject.Find("kills_w");
	while (roboczy < opcje.zabitych) 
	{
	// Kills and accuracy tick at 0.015 s, slightly faster than the zone counts.
	yield return new WaitForSeconds(0.015f);
	roboczy = roboczy + 1;
	x.guiText.text = roboczy + "";
	}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("kills");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_w");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_p");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_glowa.guiTexture.color = Color.white;
	{Color k = pot_glowa.guiTexture.color; k.a = 0.6f; pot_glowa.guiTexture.color = k;}
	pot_tlow.guiTexture.color = Color.white;
	{Color k = pot_tlow.guiTexture.color; k.a = 0.6f; pot_tlow.guiTexture.color = k;}
	pot_rece.guiTexture.color = Color.white;
	{Color k = pot_rece.guiTexture.color; k.a = 0.6f; pot_rece.guiTexture.color = k;}
	pot_nogi.guiTexture.color = Color.white;
	{Color k = pot_nogi.guiTexture.color; k.a = 0.6f; pot_nogi.guiTexture.color = k;}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("celnosc");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	celownik.guiTexture.color = Color.red;
	{Color k = celownik.guiTexture.color; k.a = 0.6f; celownik.guiTexture.color = k;}
	roboczy = 0;
	roboczy2 = 0; 
	// The count-up only reaches whole percents; floor keeps the loop from overshooting a
	// fractional target.
	roboczy2 = Mathf.Floor(opcje.celownosc);
	x = GameObject.Find("celnosc_w");
	while (roboczy < roboczy2) 
	{
	yield return new WaitForSeconds(0.015f);
	roboczy = roboczy + 1;
	x.guiText.text = roboczy + "%";
	}
	roboczy = roboczy - 1;
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("celnosc");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_w");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_p");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	// After its count the crosshair icon is set black, unlike the zone icons, which return to
	// white.
	celownik.guiTexture.color = Color.black;
	{Color k = celownik.guiTexture.color; k.a = 0.6f; celownik.guiTexture.color = k;}
	yield return new WaitForSeconds(0.3f);
	// Every category is highlighted red at once while the total counts up.
	x = GameObject.Find("headshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_glowa.guiTexture.color = Color.red;
	{Color k = pot_glowa.guiTexture.color; k.a = 0.6f; pot_glowa.guiTexture.color = k;}
	x = GameObject.Find("torsoshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_tlow.guiTexture.color = Color.red;
	{Color k = pot_tlow.guiTexture.color; k.a = 0.6f; pot_tlow.guiTexture.color = k;}
	x = GameObject.Find("handshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_rece.guiTexture.color = Color.red;
	{Color k = pot_rece.guiTexture.color; k.a = 0.6f; pot_rece.guiTexture.color = k;}
	x = GameObject.Find("legshots");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_nogi.guiTexture.color = Color.red;
	{Color k = pot_nogi.guiTexture.color; k.a = 0.6f; pot_nogi.guiTexture.color = k;}
	x = GameObject.Find("kills");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_p");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	celownik.guiTexture.color = Color.white;
	{Color k = celownik.guiTexture.color; k.a = 0.6f; celownik.guiTexture.color = k;}
	x = GameObject.Find("total");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("total_w");x.guiText.color = Color.red;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	roboczy = 0;
	roboczy2 = 0; 
	// Same formula as the record score above, stored in opcje.total for display.
	opcje.total = opcje.zabitych * 15 + opcje.headshot * 9 + opcje.torsoshot * 5 + opcje.handshot * 3 + opcje.legshot * 2 + Mathf.Floor(opcje.zabitych* opcje.celownosc/100);
	roboczy2 = Mathf.Floor(opcje.total);
	x = GameObject.Find("total_w");
	// It jumps 100 every 0.15 s while more than 100 remain, then steps by 1. Example: 214 goes
	// 0→100→200, since 114 > 100 but 14 is not, then 14 single steps to 214.
	while (roboczy < roboczy2) 
	{
	if (roboczy2 - roboczy > 100)
	{yield return new WaitForSeconds(0.15f);
	roboczy = roboczy + 100;
	}
	else
	{yield return new WaitForSeconds(0.015f);
	roboczy = roboczy + 1;
	}
	x.guiText.text = roboczy + "";
	}
	yield return new WaitForSeconds(0.3f);
	x = GameObject.Find("total");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("total_w");x.guiText.color = Color.white;
	{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	// Resets every category to its resting colours before the record highlight.
	x = GameObject.Find("headshots");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_w");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("headshots_p");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_glowa.guiTexture.color = Color.white;{Color k = pot_glowa.guiTexture.color; k.a = 0.6f; pot_glowa.guiTexture.color = k;}
	x = GameObject.Find("torsoshots");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_w");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("torsoshots_p");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_tlow.guiTexture.color = Color.white;{Color k = pot_tlow.guiTexture.color; k.a = 0.6f; pot_tlow.guiTexture.color = k;}
	x = GameObject.Find("handshots");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_w");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("handshots_p");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_rece.guiTexture.color = Color.white;{Color k = pot_rece.guiTexture.color; k.a = 0.6f; pot_rece.guiTexture.color = k;}
	x = GameObject.Find("legshots");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_w");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("legshots_p");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	pot_nogi.guiTexture.color = Color.white;{Color k = pot_nogi.guiTexture.color; k.a = 0.6f; pot_nogi.guiTexture.color = k;}
	x = GameObject.Find("kills");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_w");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_p");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_w");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("celnosc_p");x.guiText.color = Color.white;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	celownik.guiTexture.color = Color.black;{Color k = celownik.guiTexture.color; k.a = 0.6f; celownik.guiTexture.color = k;}
	yield return new WaitForSeconds(0.3f); 
	// Both records show the combined banner and colour kills and total red; otherwise each record
	// shows its own banner and colours only its own row.
	if (rekordkills == true && rekordpkt == true)
	{rekord_info_duble.SetActive(true);
	x = GameObject.Find("kills");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_w");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_p");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("total");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("total_w");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	}else{
	if (rekordkills == true)
	{rekord_info_kills.SetActive(true);
	x = GameObject.Find("kills");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_w");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("kills_p");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	}
	if (rekordpkt == true)
	{rekord_info_pkt.SetActive(true);
	x = GameObject.Find("total");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	x = GameObject.Find("total_w");x.guiText.color = Color.red;{Color k = x.guiText.color; k.a = 1; x.guiText.color = k;}
	}
	}
}
 
/// <summary>
/// Adds 1 health every 4 s until it reaches 100 and updates the health text. Healing from 50 takes
/// about 200 s. It clears the guard only when full, so Start cannot stack a second healer.
/// </summary>
public IEnumerator regeneruj () {
odnawiam = true;
	// The check runs before each step, so health already at 100 or above ends the coroutine at
	// once.
	while (zycie < 100) 
	{
	zycie = zycie + 1;
	zyciepasek.guiText.text = zycie + "";
	yield return new WaitForSeconds (4f);
	}
	odnawiam = false;
}
 
/// <summary>
/// Clones the zombie at the chosen anchor and counts it for Start's throttle. faktspeed picks the
/// clip: the second run clip from 3.5 up.
/// </summary>
public void nowy_zombi () {
	var pion = (GameObject)Instantiate(zombiak, miejsce.transform.position, miejsce.transform.rotation);
	pion.SetActive(true);
	iluchodzi = (byte)(iluchodzi + 1);
	
	 if (faktspeed < 3.5f) 
	 {
		// The rate is 0.7 × glownyspeed, not faktspeed, so all enemies spawned at the same moment
		// animate at the same rate whichever clip they use.
		pion.animation["zombi_biegnie"].speed = glownyspeed * 0.7f;
		pion.animation.Play("zombi_biegnie"); 
		
	 }else{
		pion.animation["zombi_biegnie2"].speed = glownyspeed * 0.7f;
		pion.animation.Play("zombi_biegnie2"); 
		 
	 }
}
/// <summary>
/// Same pattern as nowy_zombi, but with a walk clip below 3.3 and a run clip from 3.3 up.
/// </summary>
public void nowy_demon () {
		var pion = (GameObject)Instantiate(demon, miejsce.transform.position, miejsce.transform.rotation);
		pion.SetActive(true);
		iluchodzi = (byte)(iluchodzi + 1);
	
	 if (faktspeed < 3.3f) 
	 {
		pion.animation["demon_chodzi"].speed = glownyspeed * 0.7f;
		pion.animation.Play("demon_chodzi"); 
		
	 }else{
		pion.animation["demon_biegnie"].speed = glownyspeed * 0.7f;
		pion.animation.Play("demon_biegnie"); 
		 
	 }
}
/// <summary>
/// The three ifs split faktspeed into ranges: up to 2.2 walks at 0.6×, over 2.2 up to 5 uses one of
/// four gait clips at 0.9×, and over 5 jumps at 0.35×. Exactly one clip plays.
/// </summary>
public void nowy_kobita () {
		var pion = (GameObject)Instantiate(kobita, miejsce.transform.position, miejsce.transform.rotation);
		pion.SetActive(true);
		iluchodzi = (byte)(iluchodzi + 1);
	
	 if (faktspeed <= 2.2f) 
	 {
		pion.animation["kobita_chodzi"].speed = glownyspeed * 0.6f;
		pion.animation.Play("kobita_chodzi"); 
		}
	if (faktspeed > 2.2f) 
	 {
		if (faktspeed <= 5f) 
		 {
		  // Range(1, 5) yields 1 to 4, one for each gait clip.
		  var wariant = UnityEngine.Random.Range(1, 5);
			if (wariant == 1 ){pion.animation["kobita_idzie"].speed = glownyspeed * 0.9f;
			pion.animation.Play("kobita_idzie");}
			if (wariant == 2 ){pion.animation["kobita_idzie2"].speed = glownyspeed * 0.9f;
			pion.animation.Play("kobita_idzie2");}
			if (wariant == 3 ){pion.animation["kobita_idzie3"].speed = glownyspeed * 0.9f;
			pion.animation.Play("kobita_idzie3");}
			if (wariant == 4 ){pion.animation["kobita_idzie4"].speed = glownyspeed * 0.9f;
			pion.animation.Play("kobita_idzie4");}
			
		 }
	 }
	 if (faktspeed > 5f) 
	 {
		pion.animation["kobita_skacze"].speed = glownyspeed * 0.35f;
		pion.animation.Play("kobita_skacze"); 
		 
	 }
}

/// <summary>
/// Started only on the first game over. It waits 9 s, roughly while the results panel counts, shows
/// the info panel for 6.5 s, plays its hide animation, and deactivates it 1 s later so the hide
/// animation can finish.
/// </summary>
public IEnumerator infooshare () {
		yield return new WaitForSeconds(9);
		info.SetActive(true);
		info.animation.Play("info_poka");
		yield return new WaitForSeconds(6.5f);
		info.animation.Play("info_ukryj");
		yield return new WaitForSeconds(1f);
		info.SetActive(false);
   }

}
