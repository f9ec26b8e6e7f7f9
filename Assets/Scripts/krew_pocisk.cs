/*
 * Only while opcje.czykrew is true, a trigger hit spawns a short-lived effect cloned from a hidden
 * template: blood for the zombie tags, a spark for city_reszta. Both effects scale x and y
 * inversely with distance from gracz, so farther hits look smaller.
 */
using UnityEngine;

[System.Serializable]
public class krew_pocisk : MonoBehaviour
{
	public GameObject krewbaza;
	public GameObject iskrabaza;
	public GameObject gracz;
	public float dystans;
	
	void  OnTriggerEnter ( Collider other   )
    {
    	if(opcje.czykrew==true)
		{
		if((other.gameObject.tag=="zombie" || other.gameObject.tag=="zombie_nogi" || other.gameObject.tag=="zombie_rece"))
		{

		dystans=Vector3.Distance (gracz.transform.position,   this.transform.position);
		

		GameObject krewplama = (GameObject)Instantiate(krewbaza, krewbaza.transform.position, krewbaza.transform.rotation);
		Vector3 skala = krewplama.transform.localScale;
		// At 10 units the scale is 5, at 25 it is 2. The clone sits at the template's position,
		// not the hit point, and is destroyed after 0.12 s.
		skala.x=50/dystans;
		skala.y=50/dystans;
		krewplama.transform.localScale=skala;
		krewplama.SetActive (true);
		krewplama.animation.Play("krew_prysk");
	    Destroy(krewplama, 0.12f);



		}



		if(other.gameObject.tag=="city_reszta")
		{
		
		dystans=Vector3.Distance (gracz.transform.position,   this.transform.position);
		GameObject iskra = (GameObject)Instantiate(iskrabaza, iskrabaza.transform.position, iskrabaza.transform.rotation);
		Vector3 skala2 = iskra.transform.localScale;
		// Sparks use 20 instead of 50, so at 10 units the scale is 2.
		skala2.x=20/dystans;
		skala2.y=20/dystans;
		iskra.transform.localScale=skala2;
		
		
		
		iskra.SetActive (true);
		iskra.animation.Play("iskra_prysk");
		Destroy(iskra, 0.1f);
		}
		
		
		
		}
    }
    
    


}
