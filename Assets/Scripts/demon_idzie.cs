/*
 * Moves its object forward every 0.01 s by an amount scaled by the static speed, which Start
 * copies from generator.glownyspeed and demon_przedni later lowers and restores. Each movement
 * step starts losowyskret. It turns only when kolizja is clear and zgoda is set, and it clears
 * zgoda at once, so one instance runs at most one random turn at a time. rycz plays one of nine
 * FMOD emitters at random intervals. zatrzym stops the movement.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class demon_idzie : MonoBehaviour {
	public GameObject gracz;
	public bool idz;
	public int skret;
	[NonSerialized]
	public static float speed;
	[NonSerialized]
	public static bool kolizja;
	public bool zgoda;
	public byte kierunek;
	public GameObject ryk1;
	public GameObject ryk2;
	public GameObject ryk3;
	public GameObject ryk4;
	public GameObject ryk5;
	public GameObject ryk6;
	public GameObject ryk7;
	public GameObject ryk8;
	public GameObject ryk9;
	public FMOD_StudioEventEmitter cos;
	
	public IEnumerator  Start () {
		zgoda=true;
		idz = true;
		speed=generator.glownyspeed;
		StartCoroutine_Auto(rycz());
		for (var i = 0; i < 500050; i++) {
			if(idz==true){
				// Each tick moves 0.4*speed units along forward; with speed 1 that is 0.4 units
				// every 0.01 s.
				transform.position = transform.position + transform.forward * (0.4f*speed);
				StartCoroutine_Auto(losowyskret());
			}
			yield return new WaitForSeconds (0.01f); 
		}

	}

	public IEnumerator losowyskret(){
		if(kolizja==false && zgoda==true){
			// Pauses demon_boczny's steering toward gracz during the turn and the 1 to 2 s wait
			// that follows it.
			demon_boczny.kieruj=false;
			zgoda=false;
			// Integer Random.Range excludes its upper bound, so kierunek is 1 or 2: -2 or +2
			// degrees about Y per step.
			kierunek = (byte)UnityEngine.Random.Range(1, 3);
			for (var i = 0; i < UnityEngine.Random.Range(1, 100); i++){
				if(kolizja==false){
				if (kierunek==1)
					transform.rotation = transform.rotation * Quaternion.Euler(0, -2, 0);
				if (kierunek==2)
					transform.rotation = transform.rotation * Quaternion.Euler(0, 2, 0);
				yield return new WaitForSeconds (0.05f/speed);
			}
		}
			yield return new WaitForSeconds (UnityEngine.Random.Range(1, 3));
			demon_boczny.kieruj=true;
			yield return new WaitForSeconds (UnityEngine.Random.Range(2, 5));
			zgoda=true;
		}
	}

	public IEnumerator rycz(){
		for (var i = 0; i < UnityEngine.Random.Range(1, 100); i++){
			yield return new WaitForSeconds (UnityEngine.Random.Range(3, 10));
			// Roaring ends for good once the rigidbody stops being kinematic.
			if(rigidbody.isKinematic==false){break;}
			// Range(1, 10) yields 1 to 9, one value per emitter.
			byte x = (byte)UnityEngine.Random.Range(1, 10);
			if(x==1){
				cos = (FMOD_StudioEventEmitter)ryk1.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==2){
				cos = (FMOD_StudioEventEmitter)ryk2.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==3){
				cos = (FMOD_StudioEventEmitter)ryk3.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==4){
				cos = (FMOD_StudioEventEmitter)ryk4.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==5){
				cos = (FMOD_StudioEventEmitter)ryk5.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==6){
				cos = (FMOD_StudioEventEmitter)ryk6.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==7){
				cos = (FMOD_StudioEventEmitter)ryk7.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==8){
				cos = (FMOD_StudioEventEmitter)ryk8.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}else if(x==9){
				cos = (FMOD_StudioEventEmitter)ryk9.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.StartEvent();
			}
		}
	}

	public void zatrzym(){
		idz=false;
	}
	public void wlkolizje(){kolizja=true;}
	public void wylkolizje(){kolizja=false;}
}
