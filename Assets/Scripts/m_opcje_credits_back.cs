/*
 * A click plays the camera animation that leaves the credits view.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_credits_back : MonoBehaviour
{
	public GameObject kamera;
	
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje_credits_back");
	}
}
