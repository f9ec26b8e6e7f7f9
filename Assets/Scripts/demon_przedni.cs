/*
 * Handles zombiak's front trigger. A "city" or "zombie_nogi" contact marks a collision, cuts speed
 * to a third, and turns zombiak each physics step in the direction losowanie picks. A "stop"
 * contact halts movement and runs up to 30 hits that lower generator.zycie, shake the camera and
 * may show blood overlays. When zycie reaches zero, the death is saved in PlayerPrefs, the camera
 * is dropped under physics and pushed forward, and the controls are hidden.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class demon_przedni : MonoBehaviour {
	public GameObject zombiak;
	public GameObject wykrywaczlewy;
	public GameObject wykrywaczprawy;
	public byte losuj;
	public bool czekanie;
	public demon_idzie cos;
	public GameObject zyciepasek;
	public GameObject kamera;
	public GameObject kamerabank;
	public GameObject rekazpistoletem;
	public GameObject rekazpistoletembaza;
	public GameObject joy;
	public GameObject joyobszar;
	public AudioClip smierc1_audio;
	public AudioClip smierc2_audio;
	public AudioClip smierc3_audio;
	public GameObject atak1_audio;
	public GameObject atak2_audio;
	public FMOD_StudioEventEmitter muz;
	public GameObject reklama;
	public bool napieprza;
	public GameObject przyciski;
	public GameObject krewL1;
	public GameObject krewL2;
	public GameObject krewL3;
	public GameObject krewL4;
	public GameObject krewR1;
	public GameObject krewR2;
	public GameObject krewR3;
	public GameObject krewR4;

	public void OnTriggerStay (Collider other){
		if (other.gameObject.tag == "city"){
			// losuj 1 turns by -3*speed degrees; any other value, including 0 before the first
			// pick, turns by +3*speed.
			if (losuj == 1)
				zombiak.transform.rotation = zombiak.transform.rotation * Quaternion.Euler(0, (-3*demon_idzie.speed), 0);
			else
				zombiak.transform.rotation = zombiak.transform.rotation * Quaternion.Euler(0, (3*demon_idzie.speed), 0);
		}
	}
	
	public IEnumerator OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "city" || other.gameObject.tag == "zombie_nogi"){
			cos = (demon_idzie)zombiak.GetComponent(typeof(demon_idzie));
			cos.wlkolizje();
			// StartCoroutine runs losowanie up to its first yield at once, so losuj below already
			// holds the new pick, unless czekanie blocked it.
			StartCoroutine_Auto(losowanie());
			// With a base speed of 3, speed becomes 1, which slows movement and every turn scaled
			// by speed.
			demon_idzie.speed=generator.glownyspeed/3;
			if (losuj == 1)
				wykrywaczlewy.SetActive(false);
			else
				wykrywaczprawy.SetActive(false);
		}
		// napieprza is never cleared in this class, so each instance runs the attack sequence only
		// once.
		if (other.gameObject.tag == "stop" && napieprza==false){
			napieprza=true;
			cos = (demon_idzie)zombiak.GetComponent(typeof(demon_idzie));
			cos.zatrzym();
			wykrywaczlewy.SetActive(false);
			wykrywaczprawy.SetActive(false);
			// Attack animation and sound start only while the rigidbody is kinematic and zycie is
			// positive; demon_atak1 is used if demon_chodzi is playing, otherwise demon_atak2.
			if(zombiak.rigidbody.isKinematic==true && generator.zycie>0) {
				if(zombiak.animation.IsPlaying("demon_chodzi")){
					zombiak.animation.Play("demon_atak1");
					byte x = (byte)UnityEngine.Random.Range(1, 3);
					if(x==1){
						muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
						muz.Play();
					}else if(x==2){
						muz = (FMOD_StudioEventEmitter)atak2_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
						muz.Play();
					}
				}else{
					zombiak.animation.Play("demon_atak2");
					byte x = (byte)UnityEngine.Random.Range(1, 3);
					if(x==1){
						muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
						muz.Play();
					}else if(x==2){
						muz = (FMOD_StudioEventEmitter)atak2_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
						muz.Play();
					}
				}}
			// Each of the 30 iterations waits 0.5 to 1.3 s, so the loop lasts roughly 15 to 39
			// seconds.
			for (var i = 0; i < 30; i++){
				yield return new WaitForSeconds (UnityEngine.Random.Range(0.5f, 1.3f));
				if(opcje.uderzyl==false && gra_koniec_menu.wychodzi==false){
					kamerabank.animation.Play("kamera_ciepie");
					if (opcje.czykrew==true)
						krewnaekranie();
				}
				if( zombiak.rigidbody.isKinematic==true && generator.zycie>0  && gra_koniec_menu.wychodzi==false ){
					// Each hit removes 1 to 14 points, so zycie can drop below zero, e.g. 5 - 14 =
					// -9.
					generator.zycie=generator.zycie-UnityEngine.Random.Range(1, 15);
					if (opcje.czywibra==true)
						Handheld.Vibrate();
					zyciepasek.guiText.text=generator.zycie.ToString();
				}else{
					muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Stop();
					muz = (FMOD_StudioEventEmitter)atak2_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Stop();
					zombiak.animation.Play("demon_stoi");
				}
				// Setting opcje.uderzyl below makes later iterations skip both this branch and the
				// camera shake.
				if(generator.zycie<=0  && gra_koniec_menu.wychodzi==false && opcje.uderzyl==false){
					PlayerPrefs.SetInt("umarl", 1);
					reklama.SetActive(true);
					kamera.rigidbody.useGravity=true;
					kamera.rigidbody.isKinematic=false;
					byte x = (byte)UnityEngine.Random.Range(1, 4);
					if(x==1)
						kamera.audio.PlayOneShot(smierc1_audio);
					else if(x==2)
						kamera.audio.PlayOneShot(smierc2_audio);
					else if(x==3)
						kamera.audio.PlayOneShot(smierc3_audio);
					opcje.uderzyl=true;
					// The camera is non-kinematic with gravity by now, so this random 6000 to
					// 25000 force along zombiak's forward throws it.
					kamera.rigidbody.AddForce(zombiak.transform.forward * UnityEngine.Random.Range(6000, 25000));
					przyciski.animation.Play("przyciski_schowaj");
					if(rekazpistoletem.animation.IsPlaying("rekazpistoletem_reload")==false && 
					   rekazpistoletem.animation.IsPlaying("rekazpistoletem_reload_last")==false)
						rekazpistoletem.animation.Play("rekazpistoletem_schowaj");
					else
						rekazpistoletembaza.animation.Play("rekazpistoletem_schowaj_rel");
					muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Stop();
					muz = (FMOD_StudioEventEmitter)atak2_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Stop();
					zombiak.animation.Play("demon_stoi");
				}
			}

		}
	}

	public IEnumerator OnTriggerExit (Collider other){
		if (other.gameObject.tag == "city" || other.gameObject.tag == "zombie_nogi"){
			demon_idzie.speed=generator.glownyspeed;
			// Speed returns at once, but the side detectors come back only after one second.
			yield return new WaitForSeconds (1);
			wykrywaczlewy.SetActive(true);
			wykrywaczprawy.SetActive(true);
		}
	}

	public IEnumerator losowanie(){
		// czekanie blocks a new pick for one second, so obstacles entered close together share one
		// direction.
		if(czekanie==false){
			czekanie=true;
			losuj = (byte)UnityEngine.Random.Range(1, 3);
			yield return new WaitForSeconds (1);
			czekanie=false;
		}
	}

//////////////////---KREW--NA--EKRANIE- -LEWA-/////////////////////////////
	public void krewnaekranie(){
		// Range(1, 5) gives 1 to 4, choosing one of four overlays for each side whose czysa flag
		// is true.
		if(jest_polewej.czysa==true){
			byte x = (byte)UnityEngine.Random.Range(1, 5);
			if(x==1)
				StartCoroutine_Auto(lewychlust1());
			else if(x==2)
				StartCoroutine_Auto(lewychlust2());
			else if(x==3)
				StartCoroutine_Auto(lewychlust3());
			else if(x==4)
				StartCoroutine_Auto(lewychlust4());
		}
		if(jest_poprawej.czysa==true){
			byte x = (byte)UnityEngine.Random.Range(1, 5);
			if(x==1)
				StartCoroutine_Auto(prawychlust1());
			else if(x==2)
				StartCoroutine_Auto(prawychlust2());
			else if(x==3)
				StartCoroutine_Auto(prawychlust3());
			else if(x==4)
				StartCoroutine_Auto(prawychlust4());
		}
	}
	public IEnumerator lewychlust1(){
		krewL1.animation.Play("krew1l");
		yield return new WaitForSeconds (2.2f);
	}
	public IEnumerator lewychlust2(){
		krewL2.animation.Play("krew2l");
		yield return new WaitForSeconds (2.2f);
	}
	public IEnumerator lewychlust3(){
		krewL3.animation.Play("krew3l");
		yield return new WaitForSeconds (2.2f);
	}
	public IEnumerator lewychlust4(){
		krewL4.animation.Play("krew4l");
		yield return new WaitForSeconds (2.2f);
	}
//////////////////---KREW--NA--EKRANIE- -PRAWA-//////////////////////
	public IEnumerator prawychlust1(){
		krewR1.animation.Play("krew1r");
		yield return new WaitForSeconds (2.2f);
	}
	public IEnumerator prawychlust2(){
		krewR2.animation.Play("krew2r");
		yield return new WaitForSeconds (2.2f);
	}
	public IEnumerator prawychlust3(){
		krewR3.animation.Play("krew3r");
		yield return new WaitForSeconds (2.2f);
	}
	public IEnumerator prawychlust4(){
		krewR4.animation.Play("krew4r");
		yield return new WaitForSeconds (2.2f);
	}
}
