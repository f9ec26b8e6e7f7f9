/*
 * A click plays the camera's "kamera_opcje_cam_back" animation to leave that view.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_game_back : MonoBehaviour
{
	public GameObject kamera;
	
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje_cam_back");
	}
}
