/*
 * A click plays the camera's "kamera_opcje_back" animation to leave the options view.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_back : MonoBehaviour
{
	public GameObject kamera;
	
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje_back");
	}
}
