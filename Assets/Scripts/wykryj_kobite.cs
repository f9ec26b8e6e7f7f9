[System.Serializable]
public class wykryj_kobite : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject kobita;

    public virtual void Start()
    {
        this.StartCoroutine_Auto(this.wykryj());
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Checks visibility every 0.5 s for up to 1200 tries (about 10 minutes) and activates the
    /// target once on first sight.
    /// </summary>
    public virtual System.Collections.IEnumerator wykryj()
    {
        int i = 0;
        while (i < 1200)
        {
            yield return new UnityEngine.WaitForSeconds(0.5f);
            if (this.renderer.isVisible == true)
            {
                this.kobita.SetActive(true);
                break;
            }
            i++;
        }
    }
}
