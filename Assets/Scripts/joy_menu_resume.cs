/*
 * Resumes from pause. The gra_menu.przejscie flag blocks repeat clicks during the transition,
 * while time and the joystick area are restored, then the pause menu hides before the buttons
 * slide back in.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class joy_menu_resume : MonoBehaviour
{
	public GameObject przyciski;
	public GameObject menu_pauza;
	public GameObject joystik_obszar;

	public virtual IEnumerator OnMouseDown()
	{
		if (gra_menu.przejscie == false)
		{
			gra_menu.przejscie = true;
			gra_menu.pauza = false;
			joystik_obszar.SetActive(true);
			Time.timeScale = 1;
			menu_pauza.animation.Play("pauza_ukryj");
			yield return new WaitForSeconds(0.2f);
			przyciski.animation.Play("przyciski_pokaz_szybko");
			yield return new WaitForSeconds(0.5f);
			menu_pauza.SetActive(true);
			gra_menu.przejscie = false;
		}
	}
}
