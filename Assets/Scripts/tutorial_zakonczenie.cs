[System.Serializable]
public class tutorial_zakonczenie : UnityEngine.MonoBehaviour
{
    public bool skoncz;
    public UnityEngine.GameObject przyciemnienie;
    public UnityEngine.GameObject przyciski;
    public UnityEngine.AudioSource tlo;
    public UnityEngine.GameObject joypole;
    public UnityEngine.GameObject rekazpistoletem;

    public virtual void Start()
    {
        this.skoncz = false;
        this.StartCoroutine_Auto(this.petla());
        this.StartCoroutine_Auto(this.aktywujluz());
    }

    /// <summary>
    /// From 70 s on, checks every 2 s for more than 3 kills; then hides buttons, shows the finish
    /// clip, fades music and loads scene 1 after a total of 11 s.
    /// </summary>
    public virtual System.Collections.IEnumerator petla()
    {
        yield return new UnityEngine.WaitForSeconds(70);
        while (!this.skoncz)
        {
            yield return new UnityEngine.WaitForSeconds(2);
            if (intro_opcje.zabitych > 3)
            {
                this.przyciski.animation.Play("przyciski_schowaj");
                yield return new UnityEngine.WaitForSeconds(1);
                this.animation.Play("ok_tutorial");
                yield return new UnityEngine.WaitForSeconds(7);
                this.StartCoroutine_Auto(this.fadeout());
                this.przyciemnienie.animation.Play("przyciemnienie_stop");
                yield return new UnityEngine.WaitForSeconds(3);
                // Loading the scene destroys this object, so the loop never repeats after a
                // success.
                UnityEngine.PlayerPrefs.SetInt("byltutrial", 1);
                UnityEngine.Application.LoadLevel(1);
            }
        }
    }

    /// <summary>
    /// Lowers volume by 0.01 every 0.1 s, so full volume takes about 10 s to reach zero.
    /// </summary>
    public virtual System.Collections.IEnumerator fadeout()
    {
        while (this.tlo.audio.volume > 0)
        {
            this.tlo.audio.volume = this.tlo.audio.volume - 0.01f;
            yield return new UnityEngine.WaitForSeconds(0.1f);
        }
    }

    public virtual System.Collections.IEnumerator aktywujluz()
    {
        yield return new UnityEngine.WaitForSeconds(44.5f);
        // Plays the idle arm pose at 44.5 s.
        this.rekazpistoletem.animation.Play("rekazpistoletem_luz");
    }
}
