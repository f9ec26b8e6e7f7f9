/*
 * Moves a zombie forward every tick at a rate scaled by the static speed, while random turns and
 * periodic roars run as separate coroutines. losowyskret is started every tick, but zgoda lets
 * only one turn run at a time, and the static kolizja flag, set through wlkolizje and wylkolizje,
 * blocks new turns. During a turn the static kobita_boczny.kieruj is cleared, so player-facing
 * steering does not fight it. zatrzym stops the forward movement.
 */
using UnityEngine;
using System.Collections;

public class kobita_idzie : MonoBehaviour {

 public bool idz;
 public int skret;
 public static float speed;
 public static bool kolizja;
 public bool zgoda;
 public byte kierunek;
 	//trzask co jakis czas
	public GameObject kryk1;
	public GameObject kryk2;
	public GameObject kryk3;
	public GameObject kryk4;
	public GameObject kryk5;
	public GameObject kryk6;
	
	public FMOD_StudioEventEmitter cos;

	 public IEnumerator Start () {
 	zgoda = true;
 idz = true;
 
 		//dodanie speeda wzgledem gracza
speed = generator.glownyspeed;
 
 //ryczy co jakis czas co okreslona ilosc czasu
   	StartCoroutine (rycz () );	
 int i;
 //petla potemu ze wylacza sie co Update false po zahaczeniu trigera
for (i = 0; i < 500050; i ++){
	if (idz == true)
	{
		//idze do przodu
		transform.position += transform.forward * (0.4f*speed);
		
		//skrecanie
   	StartCoroutine (losowyskret () );		
	}
yield return new WaitForSeconds(0.01f);
	
}
}
 public IEnumerator losowyskret () {
//sprawdza czy moze skrecec
if (kolizja == false && zgoda == true)
{
//czy wylacza klocka
kobita_boczny.kieruj = false;
zgoda = false;
// Integer Random.Range excludes its upper bound, so this gives 1 or 2, one value per turn
// direction.
kierunek = (byte)Random.Range(1, 3);

// The bound is re-rolled on every check, so the number of 2-degree steps varies from turn to turn.
for (int i =0; i < Random.Range (1, 100); i++)
{
//sprawdza czy moze skrecec
if (kolizja == false)
{
//obroty
if (kierunek == 1)
transform.rotation = transform.rotation
 			* Quaternion.Euler (0, -2, 0);
 			if (kierunek == 2)
transform.rotation = transform.rotation
 			* Quaternion.Euler (0, 2, 0);
 			
 			yield return new WaitForSeconds(0.05f/speed);
		}
		}
		
 			yield return new WaitForSeconds(Random.Range (1,  3));
//wlacza klocka
kobita_boczny.kieruj = true;
 			// zgoda comes back 2 to 4 seconds after steering resumes, spacing turns apart.
 			yield return new WaitForSeconds(Random.Range (2,  5));
zgoda = true;
		}

}
public IEnumerator rycz () {

for (int i = 0; i < Random.Range(1, 100); i++)
{

yield return new WaitForSeconds(Random.Range (3,  10));
// Roaring stops for good once the rigidbody is no longer kinematic.
if (rigidbody.isKinematic == false)
break;

int n = Random.Range (1, 7);
if (n == 1){
 cos = kryk1.GetComponent<FMOD_StudioEventEmitter>();
	
		cos.StartEvent ();
		}
else if (n == 2){
 cos = kryk2.GetComponent<FMOD_StudioEventEmitter>();
	
		cos.StartEvent ();
		}
else if (n == 3){
 cos = kryk3.GetComponent<FMOD_StudioEventEmitter>();
	
		cos.StartEvent ();
		}		
else if (n == 4){
 cos = kryk4.GetComponent<FMOD_StudioEventEmitter>();
	
		cos.StartEvent ();
		}
 else if (n == 5){
 cos = kryk5.GetComponent<FMOD_StudioEventEmitter>();
	
		cos.StartEvent ();
		}
 else if (n == 6){
 cos = kryk6.GetComponent<FMOD_StudioEventEmitter>();
	
		cos.StartEvent ();
		}
		} }
		 public void zatrzym () {
		idz = false;
		}
		 public void wlkolizje () {
		 		kolizja = true;
		}		 
		
		 public void wylkolizje () {
		 		kolizja = false;
		}
}
