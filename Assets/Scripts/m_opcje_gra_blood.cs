/*
 * Flips the stored blood setting on each click. It then redraws the on/off buttons and the krew
 * object the same way m_opcje.Start does on load.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_gra_blood : MonoBehaviour
{
	public GameObject blood_on;
	public GameObject blood_off;
	
	public GameObject krew;
	
	public virtual void OnMouseDown()
	{
		// Only 0 counts as off. Any other stored value is treated as on and is switched to 0.
		if (PlayerPrefs.GetInt("czykrew") == 0)
		{
			PlayerPrefs.SetInt("czykrew", 1);
			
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
			PlayerPrefs.SetInt("czykrew", 0);
			
			var kolor = blood_on.renderer.material.color;
			kolor.a = 0.3f;
			blood_on.renderer.material.color = kolor;
			kolor = blood_off.renderer.material.color;
			kolor.a = 1;
			blood_off.renderer.material.color = kolor;
			krew.SetActive(false);
		}
	}
}
