/*
 * While a "city" or "zombie_nogi" object stays in this trigger, turns zombiak by +3*speed degrees
 * each physics step. Entering "city", "blisko" or "zombie_nogi" sets the shared kolizja flag
 * through wlkolizje.
 */
using System;
using UnityEngine;

[Serializable]
public class demon_wprawo : MonoBehaviour {
	public GameObject zombiak;
	public demon_idzie cos;

	public void OnTriggerStay (Collider other){
		if (other.gameObject.tag == "city" || other.gameObject.tag == "zombie_nogi")
			zombiak.transform.rotation = zombiak.transform.rotation * Quaternion.Euler(0, (3*demon_idzie.speed), 0);
	}
	public void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "city" || other.gameObject.tag == "blisko" || other.gameObject.tag == "zombie_nogi"){
			cos = (demon_idzie)zombiak.GetComponent(typeof(demon_idzie));
			cos.wlkolizje();
		}
	}
}
