/// <summary>
/// Turns the zombie toward the player while the shared kieruj flag is set, and clears it inside
/// "city" triggers.
/// </summary>
[System.Serializable]
public class zombiak_boczny : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject zombiak;
    public UnityEngine.GameObject gracz;
    [System.NonSerialized]
    public static bool kieruj;
    public zombiak_idzie cos;

    public virtual System.Collections.IEnumerator Start()
    {
        zombiak_boczny.kieruj = true;
        int i = 0;
        while (i < 500050)
        {
            if (zombiak_boczny.kieruj == true)
            {
                // Slerp fraction is 0.01 × speed per 0.01 s step; speed 1 closes about 1% of the
                // remaining angle each step.
                this.zombiak.transform.rotation = UnityEngine.Quaternion.Slerp(this.zombiak.transform.rotation, UnityEngine.Quaternion.LookRotation(this.gracz.transform.position - this.zombiak.transform.position), (0.01f * zombiak_idzie.speed));
            }
            yield return new UnityEngine.WaitForSeconds(0.01f);
            i++;
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "city")
        {
            zombiak_boczny.kieruj = false;
        }
    }

    /// <summary>
    /// Steering resumes at once on exit, but collision is only cleared one second later on the
    /// zombie's mover.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerExit(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "city")
        {
            zombiak_boczny.kieruj = true;
            yield return new UnityEngine.WaitForSeconds(1);
            this.cos = ((zombiak_idzie)(this.zombiak.GetComponent(typeof(zombiak_idzie))));
            this.cos.wylkolizje();
        }
    }
}
