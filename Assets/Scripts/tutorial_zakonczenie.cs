/*
 * Ends the tutorial. From 70 s on, every 2 s it checks whether intro_opcje.zabitych exceeds 3. If
 * so, it hides the buttons, shows ok_tutorial, fades the background audio, dims the screen, stores
 * byltutrial=1 and loads level 1. A separate coroutine plays the arm's rekazpistoletem_luz
 * animation at 44.5 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tutorial_zakonczenie : MonoBehaviour
{
    public bool skoncz;
    public GameObject przyciemnienie;
    public GameObject przyciski;
    public AudioSource tlo;
    public GameObject joypole;
    public GameObject rekazpistoletem;

    public virtual void Start()
    {
        skoncz = false;
        StartCoroutine_Auto(petla());
        StartCoroutine_Auto(aktywujluz());
    }

    public virtual IEnumerator petla()
    {
        yield return new WaitForSeconds(70);
        while (!skoncz)
        {
            yield return new WaitForSeconds(2);
            if (intro_opcje.zabitych > 3)
            {
                przyciski.animation.Play("przyciski_schowaj");
                yield return new WaitForSeconds(1);
                animation.Play("ok_tutorial");
                yield return new WaitForSeconds(7);
                // The fade lowers the volume by 0.01 every 0.1 s, so going from 1 to 0 would take
                // about 10 s. The level loads 3 s after the fade starts.
                StartCoroutine_Auto(fadeout());
                przyciemnienie.animation.Play("przyciemnienie_stop");
                yield return new WaitForSeconds(3);
                PlayerPrefs.SetInt("byltutrial", 1);
                Application.LoadLevel(1);
            }
        }
    }

    public virtual IEnumerator fadeout()
    {
        while (tlo.audio.volume > 0)
        {
            tlo.audio.volume = tlo.audio.volume - 0.01f;
            yield return new WaitForSeconds(0.1f);
        }
    }

    public virtual IEnumerator aktywujluz()
    {
        yield return new WaitForSeconds(44.5f);
        rekazpistoletem.animation.Play("rekazpistoletem_luz");
    }
}
