/*
 * Opens the pause menu on tap: it hides the buttons and joystick area, shows the pause panel, then
 * freezes game time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



[Serializable]
public partial class gra_menu : MonoBehaviour
{
    public static bool przejscie;

	public static bool pauza;

	public GameObject przyciski;

	public GameObject menu_pauza;

	public GameObject joystik_obszar;

	public virtual IEnumerator OnMouseDown()
	{
		// przejscie stops a second tap from restarting the half-second transition while it is
		// still running.
		if (!przejscie)
		{
			przejscie = true;
			pauza = true;
			joystik_obszar.SetActive(false);
			przyciski.animation.Play("przyciski_schowaj_szybko");
			yield return new WaitForSeconds(0.1f);
			menu_pauza.SetActive(true);
			menu_pauza.animation.Play("pauza_pokaz");
			yield return new WaitForSeconds(0.4f);
			// Time is frozen only after both waits, because WaitForSeconds counts scaled time and
			// would not finish at a time scale of zero.
			Time.timeScale = 0;
			przejscie = false;
		}
	}
}
