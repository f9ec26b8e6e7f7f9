/*
 * Opens the results panel on click: activates the backing panel, plays show animations on the
 * kills and points objects, and one second later shows the close control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class m_wyniki_local : MonoBehaviour
{
	public GameObject podklad;
	public GameObject kills;
	public GameObject pkt;
	public GameObject close;
	public virtual IEnumerator OnMouseDown()
	{
		podklad.SetActive(true);
		kills.animation.Play("wyniki_pokaz");
		pkt.animation.Play("wyniki_pokaz");
		yield return new WaitForSeconds(1);
		close.animation.Play("m_joy_close_pokaz");
	}
}
