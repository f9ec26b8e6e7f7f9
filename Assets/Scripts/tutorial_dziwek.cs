/*
 * Checks every 0.5 s, up to 8000 times, whether this renderer is visible. The first time it is,
 * dzwiek plays once and the checking stops.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorial_dziwek : MonoBehaviour
{
    public AudioClip dzwiek;
    public bool puszczony;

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
        while (i < 8000)
        {
            yield return new WaitForSeconds(0.5f);
            if (renderer.isVisible == true)
            {
                // Together with the break, puszczony makes sure the clip plays at most once per
                // object.
                if (!puszczony)
                {
                    audio.PlayOneShot(dzwiek);
                }
                puszczony = true;
                break;
            }
            i++;
        }
    }
}
