/*
 * Turns zombiak toward gracz every 0.01 s while the static flag kieruj is set. Objects tagged city
 * switch the turning off on enter and back on at exit. One second after exit, wylkolizje is called
 * on the zombiak's zombiak_idzie.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class zombiak_boczny : MonoBehaviour
{
    public GameObject zombiak;
    public GameObject gracz;
    [System.NonSerialized]
    public static bool kieruj;
    public zombiak_idzie cos;

    public virtual IEnumerator Start()
    {
        kieruj = true;
        int i = 0;
        while (i < 500050)
        {
            if (kieruj == true)
            {
                // The Slerp factor scales with the shared speed. At speed 1, each step closes 1%
                // of the remaining angle to gracz.
                zombiak.transform.rotation = Quaternion.Slerp(zombiak.transform.rotation, Quaternion.LookRotation(gracz.transform.position - zombiak.transform.position), (0.01f * zombiak_idzie.speed));
            }
            yield return new WaitForSeconds(0.01f);
            i++;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "city")
        {
            kieruj = false;
        }
    }

    public virtual IEnumerator OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "city")
        {
            kieruj = true;
            yield return new WaitForSeconds(1);
            cos = (zombiak_idzie)zombiak.GetComponent(typeof(zombiak_idzie));
            cos.wylkolizje();
        }
    }
}
