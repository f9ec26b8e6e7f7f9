/*
 * Gradually turns the zombiak to face the player while the static kieruj flag allows it, and
 * clears that flag while inside a trigger tagged city. Because kieruj is static, changes made here
 * or in kobita_idzie reach every instance.
 */
using UnityEngine;
using System.Collections;

public class kobita_boczny : MonoBehaviour {
 
 
 
 public GameObject zombiak;
 public GameObject gracz;
 public GameObject graczdlaskacze;
 public static bool kieruj;
 
 public kobita_idzie cos;
 
 public IEnumerator Start ()
 {
kieruj = true;
int i;

 for (i = 0; i < 500050; i ++)
 {
if (kieruj == true)
{

// Once opcje.uderzyl is set, turning happens only while kobita_skacze plays, and then toward
// graczdlaskacze instead.
if (opcje.uderzyl == false)
zombiak.transform.rotation = Quaternion.Slerp(zombiak.transform.rotation, Quaternion.LookRotation (gracz.transform.position - zombiak.transform.position), 0.01f*kobita_idzie.speed); 
else if (zombiak.animation.IsPlaying("kobita_skacze"))
zombiak.transform.rotation = Quaternion.Slerp(zombiak.transform.rotation, Quaternion.LookRotation (graczdlaskacze.transform.position - zombiak.transform.position), 0.01f*kobita_idzie.speed); 

}
yield return new WaitForSeconds(0.01f);

}
 }
 
 public void OnTriggerEnter (Collider other){
 if (other.gameObject.tag == "city")
kieruj = false;
 }
 
 public IEnumerator OnTriggerExit (Collider other){

if (other.gameObject.tag == "city"){

kieruj = true;
yield return new WaitForSeconds(1);
cos = zombiak.GetComponent<kobita_idzie>();
cos.wylkolizje();
}

}
}
