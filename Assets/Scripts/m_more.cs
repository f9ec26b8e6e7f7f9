/*
 * Opens an external store page in the browser when this object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class m_more : MonoBehaviour
{
	void  OnMouseDown ()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=BrisaFen");
    }
	
}
