/*
 * Lowers the saved celownikz level by one on click, toggles the plus and minus objects, and scales
 * celownik's x and y to that level.
 */
using System;
using UnityEngine;

[Serializable]
public class m_opcje_gra_celownik_minus : MonoBehaviour
{
    public GameObject celownik;

    public GameObject plus;

    public GameObject minus;

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("celownikz", PlayerPrefs.GetInt("celownikz") - 1);
        // Plus stays visible only below 10, minus only above 1.
        if (PlayerPrefs.GetInt("celownikz") > 9) plus.SetActive(false);
        if (PlayerPrefs.GetInt("celownikz") < 10) plus.SetActive(true);
        if (PlayerPrefs.GetInt("celownikz") < 2) minus.SetActive(false);
        if (PlayerPrefs.GetInt("celownikz") > 1) minus.SetActive(true);
        int level = PlayerPrefs.GetInt("celownikz");
        float[] scales = { 0.6f, 0.7f, 0.8f, 0.9f, 1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.5f };
        // Out-of-range levels keep the current scale; level 5 maps to 1.0, level 1 to 0.6.
        if (level >= 1 && level <= scales.Length)
        {
            Vector3 scaleX = celownik.transform.localScale;
            scaleX.x = scales[level - 1];
            celownik.transform.localScale = scaleX;
            Vector3 scaleY = celownik.transform.localScale;
            scaleY.y = scales[level - 1];
            celownik.transform.localScale = scaleY;
        }
    }
}
