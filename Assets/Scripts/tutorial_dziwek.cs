[System.Serializable]
public class tutorial_dziwek : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip dzwiek;
    public bool puszczony;

    public virtual void Start()
    {
        this.StartCoroutine_Auto(this.wykryj());
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Polls visibility every 0.5 s for up to 8000 tries (about 67 minutes) and plays the cue once,
    /// the first time this renderer is visible.
    /// </summary>
    public virtual System.Collections.IEnumerator wykryj()
    {
        int i = 0;
        while (i < 8000)
        {
            yield return new UnityEngine.WaitForSeconds(0.5f);
            // isVisible is true if any camera renders the object, including the scene view in the
            // editor.
            if (this.renderer.isVisible == true)
            {
                if (!this.puszczony)
                {
                    this.audio.PlayOneShot(this.dzwiek);
                }
                this.puszczony = true;
                break;
            }
            i++;
        }
    }
}
