/*
 * A click leaves game options and hides the crosshair that m_opcje_gra enabled.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_gra_back : MonoBehaviour
{
	public GameObject kamera;
	
	public GameObject celownik;
	
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje_game_back");
		celownik.SetActive(false);
	}
}
