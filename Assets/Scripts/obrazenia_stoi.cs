/*
 * Turns a standing body into a ragdoll when a "pocisk"-tagged collider enters this trigger, then
 * lets it settle and removes it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class obrazenia_stoi : MonoBehaviour
{

    public Component[] rbs;
    public Component[] colid;
    public GameObject cialo;
    public GameObject pocisk;
    public int i;
    /// <summary>
    /// Because OnTriggerEnter is a coroutine, its waits take effect: 7 s of free fall, then drag 2
    /// and trigger colliders so the parts stop colliding, then 2 s more before cialo is destroyed.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "pocisk")
        {
            cialo.animation.Stop();

            rbs = cialo.gameObject.GetComponentsInChildren(typeof(Rigidbody));

            for (int i = 0; i < rbs.Length; i++)
                ((Rigidbody)rbs[i]).isKinematic = false;
            rigidbody.AddForce(pocisk.transform.forward * 80000);

            yield return new WaitForSeconds(7);

            for (int i = 0; i < rbs.Length; i++)
                ((Rigidbody)rbs[i]).drag = 2;


            colid = cialo.gameObject.GetComponentsInChildren(typeof(Collider));

            for (int i = 0; i < colid.Length; i++)
                ((Collider)colid[i]).isTrigger = true;


            yield return new WaitForSeconds(2);
            Destroy(cialo);
        }
    }
}
