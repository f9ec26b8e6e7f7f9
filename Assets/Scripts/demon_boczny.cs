/*
 * Turns zombiak toward gracz every 0.01 s while the static kieruj flag is set. Entering a "city"
 * trigger clears kieruj. Leaving it sets kieruj again and, one second later, calls wylkolizje.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class demon_boczny : MonoBehaviour {
	public GameObject zombiak;
	public GameObject gracz;
	[NonSerialized]
	public static bool kieruj;
	public demon_idzie cos;
	
	public IEnumerator Start() {
		kieruj=true;
		for (var i = 0; i < 500050; i++){
			if (kieruj==true)
				zombiak.transform.rotation = Quaternion.Slerp(zombiak.transform.rotation, Quaternion.LookRotation(gracz.transform.position - zombiak.transform.position), (0.01f*demon_idzie.speed));
			yield return new WaitForSeconds (0.01f); 
		}
	}

	public void OnTriggerEnter (Collider other){if (other.gameObject.tag == "city"){kieruj=false;}}
	public IEnumerator OnTriggerExit (Collider other){
		if (other.gameObject.tag == "city"){
			kieruj=true;
			yield return new WaitForSeconds (1);
			cos = (demon_idzie)zombiak.GetComponent(typeof(demon_idzie));
			cos.wylkolizje();}
				
	}
}
