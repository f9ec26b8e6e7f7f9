/*
 * After 66 s, plays the dimming animation if intro_opcje.zabitych is still below 4.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorial_kill : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(66);
        if (intro_opcje.zabitych < 4)
        {
            animation.Play("przyciemnienie_tutorial_kill");
        }
    }
}
