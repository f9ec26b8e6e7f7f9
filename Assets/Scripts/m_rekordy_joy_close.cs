/*
 * Closes the results panel on click: plays hide animations on the kills, points and close objects,
 * then one second later deactivates the backing panel so those animations can finish first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class m_rekordy_joy_close : MonoBehaviour
{
	public GameObject podklad;
	public GameObject kills;
	public GameObject pkt;
	public GameObject close;
	public virtual IEnumerator OnMouseDown()
	{
		kills.animation.Play("m_wyniki_schowaj");
		pkt.animation.Play("m_wyniki_schowaj");
		close.animation.Play("m_joy_close_ukryj");
		yield return new WaitForSeconds(1);
		podklad.SetActive(false);
	}
}
