/*
 * Steers the zombie left, by −3 × zombiak_idzie.speed degrees per physics step, while touching
 * "city" or "zombie_nogi". Entering those, or "blisko", calls wlkolizje.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class zombiak_wlewo : MonoBehaviour
{
	public GameObject zombiak;
	public zombiak_idzie cos;

	public virtual void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "city" || other.gameObject.tag == "zombie_nogi") {
			zombiak.transform.rotation = zombiak.transform.rotation * Quaternion.Euler (0, -3 * zombiak_idzie.speed, 0);
		}
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "city" || other.gameObject.tag == "blisko" || other.gameObject.tag == "zombie_nogi") {
			cos = (zombiak_idzie)zombiak.GetComponent(typeof(zombiak_idzie));
			cos.wlkolizje ();
		}
	}
}
