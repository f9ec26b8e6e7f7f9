/*
 * Removes this object when its trigger touches something tagged zombie, zombie_rece or
 * zombie_nogi.
 */
using UnityEngine;

[System.Serializable]
public class strzalka_znika : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "zombie" || other.gameObject.tag == "zombie_rece" || other.gameObject.tag == "zombie_nogi")
        {
            Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
    }
}
