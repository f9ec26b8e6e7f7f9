using UnityEngine;

/// <summary>
/// Toggles the blood setting, updating the stored flag, the on/off alpha and the blood object.
/// </summary>
[System.Serializable]
public class m_opcje_gra_blood : MonoBehaviour
{
	public GameObject blood_on;
	public GameObject blood_off;
	
	public GameObject krew;
	
	public virtual void OnMouseDown()
	{
		int floatTemp1;
		float floatTemp2;
		float floatTemp4;
		int floatTemp5;
		// Only 0 counts as off here. Any other stored value is treated as on and switches to 0.
		if (PlayerPrefs.GetInt("czykrew") == 0)
		{
			PlayerPrefs.SetInt("czykrew", 1);
			
			// The newly selected option gets alpha 1 and the other gets 0.3, matching
			// m_opcje.Start.
			var tempAttrib0 = blood_on.renderer.material.color;
			float attrib0;
			tempAttrib0.a = attrib0 = floatTemp1 = 1;
			blood_on.renderer.material.color = tempAttrib0;
			var tempAttrib1 = blood_off.renderer.material.color;
			float attrib1;
			tempAttrib1.a = attrib1 = floatTemp2 = 0.3f;
			blood_off.renderer.material.color = tempAttrib1;
			krew.SetActive(true);
		}
		else
		{
			PlayerPrefs.SetInt("czykrew", 0);
			
			var tempAttrib2 = blood_on.renderer.material.color;
			float attrib2;
			tempAttrib2.a = attrib2 = floatTemp4 = 0.3f;
			blood_on.renderer.material.color = tempAttrib2;
			var tempAttrib3 = blood_off.renderer.material.color;
			float attrib3;
			tempAttrib3.a = attrib3 = floatTemp5 = 1;
			blood_off.renderer.material.color = tempAttrib3;
			krew.SetActive(false);
		}
	}
}
