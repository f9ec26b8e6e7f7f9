/*
 * When clicked, fades the background music by 0.01 every 0.012 s, plays a darkening animation and
 * quits one second later, whether or not the fade has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class m_quit : MonoBehaviour
{
	public GameObject przyciemnienie;
	public AudioSource tlo;
	public virtual IEnumerator OnMouseDown()
	{
		StartCoroutine_Auto(fadeout());
		przyciemnienie.animation.Play("przyciemnienie_stop");
		yield return new WaitForSeconds(1);
		Application.Quit();
	}
	public virtual IEnumerator fadeout()
	{
		while (tlo.audio.volume > 0)
		{
			tlo.audio.volume = tlo.audio.volume - 0.01f;
			yield return new WaitForSeconds(0.012f);
		}
	}
}
