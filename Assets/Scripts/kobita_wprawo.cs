/*
 * Turns zombiak by +3*kobita_idzie.speed degrees each physics step while touching city or
 * zombie_nogi colliders, the opposite of kobita_wlewo. Entering a city, blisko or zombie_nogi
 * collider calls wlkolizje on kobita_idzie.
 */
using UnityEngine;

[System.Serializable]
public class kobita_wprawo : MonoBehaviour
{
	public GameObject zombiak;
	public kobita_idzie cos;
	
	
	void  OnTriggerStay ( Collider other   )
    {
        if(other.gameObject.tag=="city" || other.gameObject.tag=="zombie_nogi")
        zombiak.transform.rotation = zombiak.transform.rotation*	Quaternion.Euler(0, 3*kobita_idzie.speed, 0);
    }
    
   void OnTriggerEnter ( Collider other   )
    {
        if(other.gameObject.tag=="city"|| other.gameObject.tag=="blisko" || other.gameObject.tag=="zombie_nogi")
        {
         cos = (kobita_idzie)zombiak.GetComponent(typeof(kobita_idzie));
		cos.wlkolizje();
        }
    }
    
}
