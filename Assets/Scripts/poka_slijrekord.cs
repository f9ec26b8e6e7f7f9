/*
 * Toggles the share panel on click: it plays a show or hide animation, switches the label between
 * Hide and Share, and stores the state in PlayerPrefs under pokazanyshare.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class poka_slijrekord : MonoBehaviour
{

    public GameObject slijrekord;
    public GUIText napis;
    public void Start()
    {
    }
    public IEnumerator OnMouseDown()
    {
        if (slijrekord.activeSelf == false)
        {
            slijrekord.SetActive(true);
            slijrekord.animation.Play("slijwynik_poka");
            napis.guiText.text = ("Hide");
            yield return new WaitForSeconds(0.5f);
            PlayerPrefs.SetInt("pokazanyshare", 1);
        }
        else
        {
            slijrekord.animation.Play("slijwynik_ukryj");
            // The half-second wait lets the hide animation play before the panel is deactivated.
            yield return new WaitForSeconds(0.5f);
            slijrekord.SetActive(false);
            napis.guiText.text = ("Share");
            yield return new WaitForSeconds(0.5f);
            PlayerPrefs.SetInt("pokazanyshare", 0);
        }
    }
}
