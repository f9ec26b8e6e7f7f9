using System;
using UnityEngine;

/// <summary>
/// Root of the options menu. Start applies every stored setting to its widgets, and tapping this
/// object moves the camera to the options screen.
/// </summary>
[System.Serializable]
public class m_opcje : MonoBehaviour
{
	public GameObject kamera;
	
	public GameObject vibra_on;
	public GameObject vibra_off;
	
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
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 means the key is unset. The level
		// is stored 1-based, so subtracting 1 gives the Unity quality index: stored 1 becomes
		// level 0.
		if (PlayerPrefs.GetInt("grafa") == 0)
		{
			PlayerPrefs.SetInt("grafa", 1);
		}
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("grafa") - 1);
		// -1 is SleepTimeout.NeverSleep, which keeps the device screen on while this scene runs.
		Screen.sleepTimeout = -1;
	}
	
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje");
	}
	
	public virtual void Start()
	{
		int intTemp2;
		int intTemp7;
		
		// First-run defaults. Awake runs before Start, so on a first run Awake has already stored
		// "grafa" as 1. This block overwrites it with 4, and the quality switch below applies that
		// value.
		if (PlayerPrefs.GetInt("niepierwszy") == 0)
		{
			PlayerPrefs.SetInt("czyvibra", 1);
			
			PlayerPrefs.SetInt("celownik", 2);
			PlayerPrefs.SetInt("celownikz", 5);
			
			PlayerPrefs.SetInt("grafa", 4);
			PlayerPrefs.SetInt("camspeed", 7);
			
			PlayerPrefs.SetInt("czykrew", 1);
			PlayerPrefs.SetInt("audio_tlo", 8);
			// The flag is written last, so these defaults are written only while it is still 0.
			PlayerPrefs.SetInt("niepierwszy", 1);
		}
		
		// The chosen option is drawn at full alpha and the other is dimmed to 0.3. Color is a
		// struct, so it is copied, changed and assigned back.
		if (PlayerPrefs.GetInt("czyvibra") == 1)
		{
			var colTemp = vibra_on.renderer.material.color;
			float floatTemp0;
			colTemp.a = floatTemp0 = 1;
			vibra_on.renderer.material.color = colTemp;
			var colTemp2 = vibra_off.renderer.material.color;
			float floatTemp1;
			colTemp2.a = floatTemp1 = 0.3f;
			vibra_off.renderer.material.color = colTemp2;
		}
		else
		{
			var tempAttrib0 = vibra_on.renderer.material.color;
			float attrib0;
			tempAttrib0.a = attrib0 = 0.3f;
			vibra_on.renderer.material.color = tempAttrib0;
			var tempAttrib1 = vibra_off.renderer.material.color;
			float attrib1;
			tempAttrib1.a = attrib1 = 1;
			vibra_off.renderer.material.color = tempAttrib1;
		}

		// Crosshair style runs 1..6, and exactly one of the six objects stays active. Any other
		// value leaves their active states as they were.
		intTemp2 = PlayerPrefs.GetInt("celownik");
		if (intTemp2 == 1)
		{
			celownik1.SetActive(true);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (intTemp2 == 2)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(true);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (intTemp2 == 3)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(true);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (intTemp2 == 4)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(true);
			celownik5.SetActive(false);
			celownik6.SetActive(false);
		}
		else if (intTemp2 == 5)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(true);
			celownik6.SetActive(false);
		}
		else if (intTemp2 == 6)
		{
			celownik1.SetActive(false);
			celownik2.SetActive(false);
			celownik3.SetActive(false);
			celownik4.SetActive(false);
			celownik5.SetActive(false);
			celownik6.SetActive(true);
		}
		
		// Size steps 1..10 map to a scale of 0.5 + 0.1 × step on x and y, so 5 gives 1.0 and 10
		// gives 1.5. z is left unchanged.
		intTemp7 = PlayerPrefs.GetInt("celownikz");
		if (intTemp7 == 1)
		{
			var tempAttrib2 = celownik.transform.localScale;
			float attrib2;
			tempAttrib2.x = attrib2 = 0.6f;
			celownik.transform.localScale = tempAttrib2;
			var tempAttrib3 = celownik.transform.localScale;
			float attrib3;
			tempAttrib3.y = attrib3 = 0.6f;
			celownik.transform.localScale = tempAttrib3;
		}
		else if (intTemp7 == 2)
		{
			var tempAttrib4 = celownik.transform.localScale;
			float attrib4;
			tempAttrib4.x = attrib4 = 0.7f;
			celownik.transform.localScale = tempAttrib4;
			var tempAttrib5 = celownik.transform.localScale;
			float attrib5;
			tempAttrib5.y = attrib5 = 0.7f;
			celownik.transform.localScale = tempAttrib5;
		}
		else if (intTemp7 == 3)
		{
			var tempAttrib6 = celownik.transform.localScale;
			float attrib6;
			tempAttrib6.x = attrib6 = 0.8f;
			celownik.transform.localScale = tempAttrib6;
			var tempAttrib7 = celownik.transform.localScale;
			float attrib7;
			tempAttrib7.y = attrib7 = 0.8f;
			celownik.transform.localScale = tempAttrib7;
		}
		else if (intTemp7 == 4)
		{
			var tempAttrib8 = celownik.transform.localScale;
			float attrib8;
			tempAttrib8.x = attrib8 = 0.9f;
			celownik.transform.localScale = tempAttrib8;
			var tempAttrib9 = celownik.transform.localScale;
			float attrib9;
			tempAttrib9.y = attrib9 = 0.9f;
			celownik.transform.localScale = tempAttrib9;
		}
		else if (intTemp7 == 5)
		{
			var tempAttrib10 = celownik.transform.localScale;
			float attrib10;
			tempAttrib10.x = attrib10 = 1;
			celownik.transform.localScale = tempAttrib10;
			var tempAttrib11 = celownik.transform.localScale;
			float attrib11;
			tempAttrib11.y = attrib11 = 1;
			celownik.transform.localScale = tempAttrib11;
		}
		else if (intTemp7 == 6)
		{
			var tempAttrib12 = celownik.transform.localScale;
			float attrib12;
			tempAttrib12.x = attrib12 = 1.1f;
			celownik.transform.localScale = tempAttrib12;
			var tempAttrib13 = celownik.transform.localScale;
			float attrib13;
			tempAttrib13.y = attrib13 = 1.1f;
			celownik.transform.localScale = tempAttrib13;
		}
		else if (intTemp7 == 7)
		{
			var tempAttrib14 = celownik.transform.localScale;
			float attrib14;
			tempAttrib14.x = attrib14 = 1.2f;
			celownik.transform.localScale = tempAttrib14;
			var tempAttrib15 = celownik.transform.localScale;
			float attrib15;
			tempAttrib15.y = attrib15 = 1.2f;
			celownik.transform.localScale = tempAttrib15;
		}
		else if (intTemp7 == 8)
		{
			var tempAttrib16 = celownik.transform.localScale;
			float attrib16;
			tempAttrib16.x = attrib16 = 1.3f;
			celownik.transform.localScale = tempAttrib16;
			var tempAttrib17 = celownik.transform.localScale;
			float attrib17;
			tempAttrib17.y = attrib17 = 1.3f;
			celownik.transform.localScale = tempAttrib17;
		}
		else if (intTemp7 == 9)
		{
			var tempAttrib18 = celownik.transform.localScale;
			float attrib18;
			tempAttrib18.x = attrib18 = 1.4f;
			celownik.transform.localScale = tempAttrib18;
			var tempAttrib19 = celownik.transform.localScale;
			float attrib19;
			tempAttrib19.y = attrib19 = 1.4f;
			celownik.transform.localScale = tempAttrib19;
		}
		else if (intTemp7 == 10)
		{
			var tempAttrib20 = celownik.transform.localScale;
			float attrib20;
			tempAttrib20.x = attrib20 = 1.5f;
			celownik.transform.localScale = tempAttrib20;
			var tempAttrib21 = celownik.transform.localScale;
			float attrib21;
			tempAttrib21.y = attrib21 = 1.5f;
			celownik.transform.localScale = tempAttrib21;
		}
		// The size range is 1..10. Plus is hidden at 10 or above and minus below 2, so the buttons
		// cannot step outside the scale table.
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

		// The volume range is 0..10. The right arrow is hidden at 10 or above and the left arrow
		// below 1.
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
		// Each value is written to two text meshes, and both must be kept equal.
		glosnosc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("audio_tlo").ToString();
		glosnoscc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("audio_tlo").ToString();
		
		// An unset detail level falls back to 4. The range is 1..6, with the right arrow hidden
		// above 5 and the left arrow below 2.
		if (PlayerPrefs.GetInt("grafa") == 0)
		{
			PlayerPrefs.SetInt("grafa", 4);
		}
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
		// Level n shows its label and sets quality index n − 1, so 4 "GOOD" sets index 3.
		var intTemp4 = PlayerPrefs.GetInt("grafa");
		if (intTemp4 == 1)
		{
			detale.GetComponent<TextMesh>().text = "FASTEST";
			detalec.GetComponent<TextMesh>().text = "FASTEST";
			QualitySettings.SetQualityLevel(0);
		}
		else if (intTemp4 == 2)
		{
			detale.GetComponent<TextMesh>().text = "FAST";
			detalec.GetComponent<TextMesh>().text = "FAST";
			QualitySettings.SetQualityLevel(1);
		}
		else if (intTemp4 == 3)
		{
			detale.GetComponent<TextMesh>().text = "SIMPLE";
			detalec.GetComponent<TextMesh>().text = "SIMPLE";
			QualitySettings.SetQualityLevel(2);
		}
		else if (intTemp4 == 4)
		{
			detale.GetComponent<TextMesh>().text = "GOOD";
			detalec.GetComponent<TextMesh>().text = "GOOD";
			QualitySettings.SetQualityLevel(3);
		}
		else if (intTemp4 == 5)
		{
			detale.GetComponent<TextMesh>().text = "BEAUTIFUL";
			detalec.GetComponent<TextMesh>().text = "BEAUTIFUL";
			QualitySettings.SetQualityLevel(4);
		}
		else if (intTemp4 == 6)
		{
			detale.GetComponent<TextMesh>().text = "FANTASTIC";
			detalec.GetComponent<TextMesh>().text = "FANTASTIC";
			QualitySettings.SetQualityLevel(5);
		}
		// An unset camera speed falls back to 4. The right arrow is hidden above 13 and the left
		// arrow below 3. The same bounds are repeated in the left and right speed buttons.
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
		
		// The active state of the blood object follows the stored "czykrew" flag, with 1 meaning
		// on.
		if (PlayerPrefs.GetInt("czykrew") == 1)
		{
			var tempAttrib22 = blood_on.renderer.material.color;
			float attrib22;
			tempAttrib22.a = attrib22 = 1;
			blood_on.renderer.material.color = tempAttrib22;
			var tempAttrib23 = blood_off.renderer.material.color;
			float attrib23;
			tempAttrib23.a = attrib23 = 0.3f;
			blood_off.renderer.material.color = tempAttrib23;
			krew.SetActive(true);
		}
		else
		{
			var tempAttrib24 = blood_on.renderer.material.color;
			float attrib24;
			tempAttrib24.a = attrib24 = 0.3f;
			blood_on.renderer.material.color = tempAttrib24;
			var tempAttrib25 = blood_off.renderer.material.color;
			float attrib25;
			tempAttrib25.a = attrib25 = 1;
			blood_off.renderer.material.color = tempAttrib25;
			krew.SetActive(false);
		}
		
		// The point totals fill both the menu text meshes and the GUIText stat lines.
		pkt_glowny.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("pkt_total").ToString();
		pkt_glownyc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("pkt_total").ToString();
		pkt_kills.guiText.text = PlayerPrefs.GetInt("pkt_kills").ToString();
		pkt_headshots.guiText.text = PlayerPrefs.GetInt("pkt_headshots").ToString();
		pkt_torsoshots.guiText.text = PlayerPrefs.GetInt("pkt_torsoshots").ToString();
		pkt_handshots.guiText.text = PlayerPrefs.GetInt("pkt_handshots").ToString();
		pkt_legshots.guiText.text = PlayerPrefs.GetInt("pkt_legshots").ToString();
		// Accuracy is stored as an integer percent, and concatenation renders it as, for example,
		// "87%".
		pkt_celnosc.guiText.text = ((PlayerPrefs.GetInt("pkt_celnosc")) + ("%"));
		pkt_total.guiText.text = PlayerPrefs.GetInt("pkt_total").ToString();
		
		// The kill statistics follow the same layout as the point statistics above.
		kills_glowny.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("kills_kills").ToString();
		kills_glownyc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("kills_kills").ToString();
		kills_kills.guiText.text = PlayerPrefs.GetInt("kills_kills").ToString();
		kills_headshots.guiText.text = PlayerPrefs.GetInt("kills_headshots").ToString();
		kills_torsoshots.guiText.text = PlayerPrefs.GetInt("kills_torsoshots").ToString();
		kills_handshots.guiText.text = PlayerPrefs.GetInt("kills_handshots").ToString();
		kills_legshots.guiText.text = PlayerPrefs.GetInt("kills_legshots").ToString();
		kills_celnosc.guiText.text = ((PlayerPrefs.GetInt("kills_celnosc")) + ("%"));
		kills_total.guiText.text = PlayerPrefs.GetInt("kills_total").ToString();
		
		// The overall "total" is shown on its own pair of text meshes.
		fulltotal.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("total").ToString();
		fulltotalc.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("total").ToString();
	}
}
