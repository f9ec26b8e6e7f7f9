/*
 * Lowers the stored camera speed by one per click. It then shows or hides the arrows and updates
 * the labels with the same checks m_opcje.Start uses, so the left arrow hides once the value
 * reaches 2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class m_opcje_game_kameraspeed_left : MonoBehaviour
{
	public GameObject camspeed;
	public GameObject camspeedc;
	public GameObject cprawo;
	public GameObject clewo;
	
	public virtual void OnMouseDown()
	{
		// The new value is saved first, and every check below reads it back, so the arrows and
		// both labels reflect the decremented speed.
		PlayerPrefs.SetInt("camspeed", PlayerPrefs.GetInt("camspeed") - 1);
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
	}
}
