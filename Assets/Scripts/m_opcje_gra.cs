/*
 * A click moves the camera to game options and enables and animates the crosshair preview.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_gra : MonoBehaviour
{
	public GameObject kamera;
	
	public GameObject celownik;
	
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje_game");
		celownik.SetActive(true);
		celownik.animation.Play("m_celownik_pokaz");
	}
}
