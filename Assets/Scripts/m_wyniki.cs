/*
 * Plays the camera's "kamera_rekordy" animation when this object is clicked.
 */
using System;
using UnityEngine;
[Serializable]
public class m_wyniki : MonoBehaviour
{
	public GameObject kamera;
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_rekordy");
	}
}
