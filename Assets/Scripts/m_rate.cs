/*
 * A rating button, hidden until a saved tutorial flag is set and once the player has voted; a
 * click saves the vote, hides it and opens the store page.
 */
using System;
using UnityEngine;
[Serializable]
public class m_rate : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("byltutrial") == 0 || PlayerPrefs.GetInt("zaglosowal") == 1)
		{
			gameObject.SetActive(false);
		}
	}
	public virtual void OnMouseDown()
	{
		gameObject.SetActive(false);
		PlayerPrefs.SetInt("zaglosowal", 1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.BrisaFen.RealGunShooter");
	}
}
