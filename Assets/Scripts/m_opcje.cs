/*
 * Options-menu controller that loads saved settings into the widgets when the scene starts. On the
 * first launch it writes default settings to PlayerPrefs. After that it reads every stored value
 * back and shows it: on/off toggles appear by fading the unselected button to 30% alpha, one of
 * six crosshair objects is enabled and the crosshair is scaled, arrow buttons hide at range
 * limits, and TextMesh or GUIText labels show volume, quality, camera speed and statistics. Awake
 * runs before Start, so it applies a quality level before the defaults are written, and Start
 * applies it again. The other option scripts in this set change the same keys and widgets when
 * clicked.
 */
using System;
using UnityEngine;

[System.Serializable]
public class m_opcje : MonoBehaviour
{
	public GameObject kamera;
	
	public GameObject vibra_on;
	public GameObject vibra_off;
	
	/// <summary>
	/// Object whose X/Y scale sets the crosshair size; celownik1..celownik6 are the six style
	/// variants, of which Start leaves one active.
	/// </summary>
	public GameObject celownik;
	public GameObject celownik1;
	public GameObject celownik2;
	public GameObject celownik3;
	public GameObject celownik4;
	public GameObject celownik5;
	public GameObject celownik6;
	public GameObject plus;
	public GameObject minus;
	
	public GameObject glosnosc;
	public GameObject glosnoscc;
	public GameObject prawo;
	public GameObject lewo;
	
	public GameObject detale;
	public GameObject detalec;
	public GameObject gprawo;
	public GameObject glewo;
	
	public GameObject camspeed;
	public GameObject camspeedc;
	public GameObject cprawo;
	public GameObject clewo;
	
	public GameObject krew;
	public GameObject blood_on;
	public GameObject blood_off;
	
	public GameObject pkt_glowny;
	public GameObject pkt_glownyc;
	
	public GameObject pkt_kills;
	public GameObject pkt_headshots;
	public GameObject pkt_torsoshots;
	public GameObject pkt_handshots;
	public GameObject pkt_legshots;
	public GameObject pkt_celnosc;
	public GameObject pkt_total;

	public GameObject kills_glowny;
	public GameObject kills_glownyc;

	public GameObject kills_kills;
	public GameObject kills_headshots;
	public GameObject kills_torsoshots;
	public GameObject kills_handshots;
	public GameObject kills_legshots;
	public GameObject kills_celnosc;
	public GameObject kills_total;

	public GameObject fulltotal;
	public GameObject fulltotalc;
	
	public virtual void Awake()
	{
		// An unset key reads as 0. It is raised to 1 so the index passed below is never -1.
		if (PlayerPrefs.GetInt("grafa") == 0)
		{
			PlayerPrefs.SetInt("grafa", 1);
		}
		// "grafa" holds quality as 1..6, while SetQualityLevel takes a 0-based index, hence the -1
		// (stored 4 gives level 3).
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("grafa") - 1);
		// Keeps the device screen on while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	/// <summary>
	/// Clicking this object's collider plays the camera's "kamera_opcje" animation to move to the
	/// options view.
	/// </summary>
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje");
	}
	
	public virtual void Start()
	{
		// "niepierwszy" reads 0 until written, so this block runs once per install and sets the
		// flag at its end. It overwrites the 1 that Awake stored in "grafa" with 4, so the quality
		// switch below applies level 3 on first launch.
		if (PlayerPrefs.GetInt("niepierwszy") == 0)
		{
			PlayerPrefs.SetInt("czyvibra", 1);
			
			// Crosshair style 2 of 6 and size step 5 of 1..10, which the size table below maps to
			// scale 1.0.
			PlayerPrefs.SetInt("celownik", 2);
			PlayerPrefs.SetInt("celownikz", 5);
			
			PlayerPrefs.SetInt("grafa", 4);
			PlayerPrefs.SetInt("camspeed", 7);
			
			PlayerPrefs.SetInt("czykrew", 1);
			// Background volume starts at 8 on the 0..10 range that the arrow checks below allow.
			PlayerPrefs.SetInt("audio_tlo", 8);
			PlayerPrefs.SetInt("niepierwszy", 1);
		}
		
		// The selected button is drawn opaque and the other at alpha 0.3. Material color is a
		// struct, so each one is read, changed and written back.
		if (PlayerPrefs.GetInt("czyvibra") == 1)
		{
			var kolor = vibra_on.renderer.material.color;
			kolor.a = 1;
			vibra_on.renderer.material.color = kolor;
			kolor = vibra_off.renderer.material.color;
			kolor.a = 0.3f;
			vibra_off.renderer.material.color = kolor;
		}
		else
		{
			var kolor = vibra_on.renderer.material.color;
			kolor.a = 0.3f;
			vibra_on.renderer.material.color = kolor;
			kolor = vibra_off.renderer.material.color;
			kolor.a = 1;
			vibra_off.renderer.material.color = kolor;
		}

		// Exactly one style object ends up active. A stored value outside 1..6 matches no branch
		// and leaves the six objects as they were in the scene.
		int rodzaj = PlayerPrefs.GetInt("celownik");
		if (rodzaj == 1)
		{
			celownik1.SetActive(true);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (rodzaj == 2)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(true);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (rodzaj == 3)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(true);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (rodzaj == 4)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(true);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (rodzaj == 5)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(true);
			celownik6.SetActive(false);
		}
		else if (rodzaj == 6)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(true);
		}
		
		// Size step n gives a uniform X/Y scale of 0.5 + 0.1·n: 1 gives 0.6, 5 gives 1.0 and 10
		// gives 1.5. Z is untouched, and values outside 1..10 leave the scale unchanged.
		int rozmiar = PlayerPrefs.GetInt("celownikz");
		if (rozmiar == 1)
		{
			var skala = celownik.transform.localScale;
			skala.x = 0.6f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.6f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 2)
		{
			var skala = celownik.transform.localScale;
			skala.x = 0.7f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.7f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 3)
		{
			var skala = celownik.transform.localScale;
			skala.x = 0.8f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.8f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 4)
		{
			var skala = celownik.transform.localScale;
			skala.x = 0.9f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 0.9f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 5)
		{
			var skala = celownik.transform.localScale;
			skala.x = 1;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 6)
		{
			var skala = celownik.transform.localScale;
			skala.x = 1.1f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.1f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 7)
		{
			var skala = celownik.transform.localScale;
			skala.x = 1.2f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.2f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 8)
		{
			var skala = celownik.transform.localScale;
			skala.x = 1.3f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.3f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 9)
		{
			var skala = celownik.transform.localScale;
			skala.x = 1.4f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.4f;
			celownik.transform.localScale = skala;
		}
		else if (rozmiar == 10)
		{
			var skala = celownik.transform.localScale;
			skala.x = 1.5f;
			celownik.transform.localScale = skala;
			skala = celownik.transform.localScale;
			skala.y = 1.5f;
			celownik.transform.localScale = skala;
		}
		// Each pair of checks is complementary, so plus is hidden only at 10 or more and minus
		// only at 1 or less. The volume, quality and camera-speed arrows below follow the same
		// pattern with their own limits.
		if (PlayerPrefs.GetInt("celownikz") > 9)
		{
			plus.SetActive(false);
		}
		if (PlayerPrefs.GetInt("celownikz") < 10)
		{
			plus.SetActive(true);
		}
		if (PlayerPrefs.GetInt("celownikz") < 2)
		{
			minus.SetActive(false);
		}
		if (PlayerPrefs.GetInt("celownikz") > 1)
		{
			minus.SetActive(true);
		}

		// The volume arrows stop at 10 and at 0, so unlike the other settings volume can reach
		// zero.
		if (PlayerPrefs.GetInt("audio_tlo") > 9)
		{
			prawo.SetActive(false);
		}
		if (PlayerPrefs.GetInt("audio_tlo") < 10)
		{
			prawo.SetActive(true);
		}
		if (PlayerPrefs.GetInt("audio_tlo") < 1)
		{
			lewo.SetActive(false);
		}
		if (PlayerPrefs.GetInt("audio_tlo") > 0)
		{
			lewo.SetActive(true);
		}
		// The same text goes to both glosnosc and glosnoscc so the two labels stay identical; the
		// other label pairs below are filled the same way.
		glosnosc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("audio_tlo").ToString();
		glosnoscc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("audio_tlo").ToString();
		
		// This fallback only acts if the key was cleared after the first-run block ran; it picks
		// 4, the "GOOD" level.
		if (PlayerPrefs.GetInt("grafa") == 0)
		{
			PlayerPrefs.SetInt("grafa", 4);
		}
		// Quality arrows hide at 6 and at 1, which keeps stepping within the six levels handled
		// below.
		if (PlayerPrefs.GetInt("grafa") > 5)
		{
			gprawo.SetActive(false);
		}
		if (PlayerPrefs.GetInt("grafa") < 6)
		{
			gprawo.SetActive(true);
		}
		if (PlayerPrefs.GetInt("grafa") < 2)
		{
			glewo.SetActive(false);
		}
		if (PlayerPrefs.GetInt("grafa") > 1)
		{
			glewo.SetActive(true);
		}
		// Each stored level 1..6 sets a label and a 0-based quality index one lower (4 gives
		// "GOOD" and index 3). Any other value keeps the level Awake applied and leaves both
		// labels as they were.
		var poziom = PlayerPrefs.GetInt("grafa");
		if (poziom == 1)
		{
			detale.GetComponent<TextMesh>().text = "FASTEST";
			detalec.GetComponent<TextMesh>().text = "FASTEST";
			QualitySettings.SetQualityLevel(0);
		}
		else if (poziom == 2)
		{
			detale.GetComponent<TextMesh>().text = "FAST";
			detalec.GetComponent<TextMesh>().text = "FAST";
			QualitySettings.SetQualityLevel(1);
		}
		else if (poziom == 3)
		{
			detale.GetComponent<TextMesh>().text = "SIMPLE";
			detalec.GetComponent<TextMesh>().text = "SIMPLE";
			QualitySettings.SetQualityLevel(2);
		}
		else if (poziom == 4)
		{
			detale.GetComponent<TextMesh>().text = "GOOD";
			detalec.GetComponent<TextMesh>().text = "GOOD";
			QualitySettings.SetQualityLevel(3);
		}
		else if (poziom == 5)
		{
			detale.GetComponent<TextMesh>().text = "BEAUTIFUL";
			detalec.GetComponent<TextMesh>().text = "BEAUTIFUL";
			QualitySettings.SetQualityLevel(4);
		}
		else if (poziom == 6)
		{
			detale.GetComponent<TextMesh>().text = "FANTASTIC";
			detalec.GetComponent<TextMesh>().text = "FANTASTIC";
			QualitySettings.SetQualityLevel(5);
		}
		// Camera speed falls back to 4 when unset. Its arrows hide at 14 and at 2, so clicking
		// from inside that range keeps it within 2..14.
		if (PlayerPrefs.GetInt("camspeed") == 0)
		{
			PlayerPrefs.SetInt("camspeed", 4);
		}
		if (PlayerPrefs.GetInt("camspeed") > 13)
		{
			cprawo.SetActive(false);
		}
		if (PlayerPrefs.GetInt("camspeed") < 14)
		{
			cprawo.SetActive(true);
		}
		if (PlayerPrefs.GetInt("camspeed") < 3)
		{
			clewo.SetActive(false);
		}
		if (PlayerPrefs.GetInt("camspeed") > 2)
		{
			clewo.SetActive(true);
		}
		camspeed.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("camspeed").ToString();
		camspeedc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("camspeed").ToString();
		
		// Same opacity scheme as vibration; in addition krew is active only while blood is on.
		if (PlayerPrefs.GetInt("czykrew") == 1)
		{
			var kolor = blood_on.renderer.material.color;
			kolor.a = 1;
			blood_on.renderer.material.color = kolor;
			kolor = blood_off.renderer.material.color;
			kolor.a = 0.3f;
			blood_off.renderer.material.color = kolor;
			krew.SetActive(true);
		}
		else
		{
			var kolor = blood_on.renderer.material.color;
			kolor.a = 0.3f;
			blood_on.renderer.material.color = kolor;
			kolor = blood_off.renderer.material.color;
			kolor.a = 1;
			blood_off.renderer.material.color = kolor;
			krew.SetActive(false);
		}
		
		// Missing statistic keys read as 0, so a fresh install shows zeros everywhere.
		pkt_glowny.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("pkt_total").ToString();
		pkt_glownyc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("pkt_total").ToString();
		pkt_kills.guiText.text = PlayerPrefs.GetInt("pkt_kills").ToString();
		pkt_headshots.guiText.text = PlayerPrefs.GetInt("pkt_headshots").ToString();
		pkt_torsoshots.guiText.text = PlayerPrefs.GetInt("pkt_torsoshots").ToString();
		pkt_handshots.guiText.text = PlayerPrefs.GetInt("pkt_handshots").ToString();
		pkt_legshots.guiText.text = PlayerPrefs.GetInt("pkt_legshots").ToString();
		// Adding the int to "%" concatenates, so a stored 75 shows as "75%".
		pkt_celnosc.guiText.text = ((PlayerPrefs.GetInt("pkt_celnosc")) + ("%"));
		pkt_total.guiText.text = PlayerPrefs.GetInt("pkt_total").ToString();
		
		// The kill statistics fill both TextMesh labels and the GUIText fields, mirroring the
		// points block above.
		kills_glowny.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("kills_kills").ToString();
		kills_glownyc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("kills_kills").ToString();
		kills_kills.guiText.text = PlayerPrefs.GetInt("kills_kills").ToString();
		kills_headshots.guiText.text = PlayerPrefs.GetInt("kills_headshots").ToString();
		kills_torsoshots.guiText.text = PlayerPrefs.GetInt("kills_torsoshots").ToString();
		kills_handshots.guiText.text = PlayerPrefs.GetInt("kills_handshots").ToString();
		kills_legshots.guiText.text = PlayerPrefs.GetInt("kills_legshots").ToString();
		kills_celnosc.guiText.text = ((PlayerPrefs.GetInt("kills_celnosc")) + ("%"));
		kills_total.guiText.text = PlayerPrefs.GetInt("kills_total").ToString();
		
		// "total" is read directly from PlayerPrefs and is not computed from the two totals shown
		// above.
		fulltotal.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("total").ToString();
		fulltotalc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("total").ToString();
	}
}
