/*
 * Checks every 0.5 s, up to 1200 times (about 10 minutes), whether this renderer is visible. The
 * first time it is, kobita is activated and the checking stops.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wykryj_kobite : MonoBehaviour
{
    public GameObject kobita;

    public virtual void Start()
    {
        StartCoroutine_Auto(wykryj());
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator wykryj()
    {
        int i = 0;
        while (i < 1200)
        {
            yield return new WaitForSeconds(0.5f);
            if (renderer.isVisible == true)
            {
                kobita.SetActive(true);
                break;
            }
            i++;
        }
    }
}
