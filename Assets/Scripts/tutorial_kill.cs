[System.Serializable]
public class tutorial_kill : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// After 66 s, if fewer than 4 kills are counted, the kill hint dims in.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(66);
        if (intro_opcje.zabitych < 4)
        {
            this.animation.Play("przyciemnienie_tutorial_kill");
        }
        yield break;
    }
}
