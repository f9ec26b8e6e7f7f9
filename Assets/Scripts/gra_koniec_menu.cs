/*
 * Handles a tap on this object's collider. It clears the share flag, sets the intro-skip
 * preference and raises the static exit flag, then fades the background audio while the results
 * and darkening animations play, and loads scene 0 two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



[Serializable]
public partial class gra_koniec_menu : MonoBehaviour
{
    /// <summary>
    /// This is a static exit flag. While it is true, the fade-in loop in intro_opcje stops early.
    /// intro_opcje resets it in Awake.
    /// </summary>
    public static bool wychodzi;

	public GameObject przyciemnienie;

	public GameObject wyniki;

	public AudioSource tlo;

	public virtual IEnumerator OnMouseDown()
	{
		PlayerPrefs.SetInt("pokazanyshare", 0);
		PlayerPrefs.SetInt("pominintro", 1);
		wychodzi = true;
		StartCoroutine(fadeout());
		wyniki.animation.Play("wyniki_schowaj");
		yield return new WaitForSeconds(1f);
		przyciemnienie.animation.Play("przyciemnienie_stop");
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(0);
	}

	public virtual IEnumerator fadeout()
	{
		while (tlo.audio.volume > 0)
		{
			tlo.audio.volume = tlo.audio.volume - 0.01f;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
