/*
 * Runs the same tap sequence as gra_koniec_menu, except that it leaves the intro-skip preference
 * unchanged and loads scene 1 instead of scene 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



[Serializable]
public partial class gra_koniec_restart : MonoBehaviour
{
    public GameObject przyciemnienie;

	public GameObject wyniki;

	public AudioSource tlo;

	public virtual IEnumerator OnMouseDown()
	{
		PlayerPrefs.SetInt("pokazanyshare", 0);
		gra_koniec_menu.wychodzi = true;
		StartCoroutine(fadeout());
		wyniki.animation.Play("wyniki_schowaj");
		yield return new WaitForSeconds(1f);
		przyciemnienie.animation.Play("przyciemnienie_stop");
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Lowers the volume by 0.01 every 0.1 s, so a fade from 1.0 would take about 10 s. The scene
	/// load two seconds after the tap ends it first.
	/// </summary>
	public virtual IEnumerator fadeout()
	{
		while (tlo.audio.volume > 0)
		{
			tlo.audio.volume = tlo.audio.volume - 0.01f;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
