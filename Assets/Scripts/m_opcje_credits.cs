/*
 * A click plays both the camera's credits move and the credits object's own animation.
 */
using UnityEngine;

[System.Serializable]
public class m_opcje_credits : MonoBehaviour
{
	public GameObject kamera;
	
	public GameObject credits;
	
	public virtual void OnMouseDown()
	{
		kamera.animation.Play("kamera_opcje_credits");
		credits.animation.Play("credits");
	}
}
