/*
 * Plays the camera's "kamera_rekordy_back" animation when this object is clicked.
 */
using System;
using UnityEngine;
[Serializable]
public class m_wyniki_back : MonoBehaviour
{
	public GameObject kamera;
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_rekordy_back");
	}
}
