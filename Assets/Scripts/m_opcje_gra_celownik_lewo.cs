/*
 * Steps the stored crosshair style back by one on each click, wrapping from 1 to 6. It then shows
 * only the matching one of the six crosshair objects, using the same selection branches as
 * m_opcje.Start. The new value is written to PlayerPrefs before it is read back, so the display
 * always follows the saved choice.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_gra_celownik_lewo : MonoBehaviour
{
	public GameObject celownik1;
	public GameObject celownik2;
	public GameObject celownik3;
	public GameObject celownik4;
	public GameObject celownik5;
	public GameObject celownik6;
	
	
	public virtual void OnMouseDown()
	{
		PlayerPrefs.SetInt("celownik", PlayerPrefs.GetInt("celownik") - 1);
		// Wrap-around: style 1 minus one gives 0, which becomes 6. An unset key reads 0, becomes
		// -1, and also wraps to 6.
		if (PlayerPrefs.GetInt("celownik") < 1)
		{
			PlayerPrefs.SetInt("celownik", 6);
		}
		// After the wrap, a value that started within 1..7 lands in 1..6, so exactly one branch
		// runs. Larger stored values match none and leave the objects unchanged.
		var rodzaj = PlayerPrefs.GetInt("celownik");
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
	}
}
