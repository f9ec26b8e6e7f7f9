/*
 * Drives one zombie from a trigger in front of it: obstacle avoidance and then the attack on the
 * player. Hitting "city" or "zombie_nogi" cuts the static zombiak_idzie.speed to a third, picks a
 * random turn side and disables that side's detector. While the trigger stays in contact, the
 * zombie keeps yawing. On exit, speed is restored and both detectors come back. A "stop" contact
 * halts the zombie and starts a damage loop that reads and writes static state in generator, opcje
 * and gra_koniec_menu, ending in the death sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class zombiak_przedni : MonoBehaviour
{
	public GameObject zombiak;
	public GameObject wykrywaczlewy;
	public GameObject wykrywaczprawy;
	/// <summary>
	/// 1 selects negative yaw, which pairs with wykrywaczlewy being disabled; any other value
	/// selects positive yaw. losowanie sets it to 1 or 2.
	/// </summary>
	public byte losuj = 0;
	/// <summary>
	/// While true, losowanie keeps the current losuj, so the side is re-rolled at most once per
	/// second.
	/// </summary>
	public bool czekanie = false;
	public zombiak_idzie cos;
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
	public FMOD_StudioEventEmitter muz;
	public GameObject reklama;
	/// <summary>
	/// Set on the first "stop" contact and not cleared here, so the attack loop starts once per
	/// instance.
	/// </summary>
	public bool napieprza = false;
	public GameObject przyciski;
	public GameObject krewL1;
	public GameObject krewL2;
	public GameObject krewL3;
	public GameObject krewL4;
	public GameObject krewR1;
	public GameObject krewR2;
	public GameObject krewR3;
	public GameObject krewR4;

	/// <summary>
	/// Turns by 3 × speed degrees per physics step; with speed 2, losuj 1 gives −6 degrees and 2
	/// gives +6.
	/// </summary>
	public virtual void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "city") {
			if (losuj == 1) {
				zombiak.transform.rotation = zombiak.transform.rotation * Quaternion.Euler (0, -3 * zombiak_idzie.speed, 0);
			} else {
				zombiak.transform.rotation = zombiak.transform.rotation * Quaternion.Euler (0, 3 * zombiak_idzie.speed, 0);
			}
		}
	}

	public virtual IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "city" || other.gameObject.tag == "zombie_nogi") {
			cos = (zombiak_idzie)zombiak.GetComponent(typeof(zombiak_idzie));
			cos.wlkolizje ();
			// StartCoroutine runs losowanie up to its first yield at once, so losuj is already
			// re-rolled for the detector choice below, unless czekanie kept the old value.
			StartCoroutine(losowanie());
			zombiak_idzie.speed = generator.glownyspeed / 3;
			if (losuj == 1) {
				wykrywaczlewy.SetActive (false);
			} else {
				wykrywaczprawy.SetActive (false);
			}
		}
		if (other.gameObject.tag == "stop" && !napieprza) {
			napieprza = true;
			cos = (zombiak_idzie)zombiak.GetComponent(typeof(zombiak_idzie));
			cos.zatrzym ();
			wykrywaczlewy.SetActive (false);
			wykrywaczprawy.SetActive (false);
			if (zombiak.GetComponent<Rigidbody>().isKinematic == true && generator.zycie > 0) {
				if (zombiak.GetComponent<Animation>().IsPlaying ("zombi_biegnie")) {
					zombiak.GetComponent<Animation>().Play("zombi_atak1");
					muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Play ();
				} else {
					zombiak.GetComponent<Animation>().Play("zombi_atak2");
					muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Play ();
				}
			}
			// Each of the 30 rounds waits 0.5–1.6 s, so the loop lasts roughly 15–48 s even after
			// the player dies.
			for (int i = 0; i < 30; i++) {
				yield return new WaitForSeconds (UnityEngine.Random.Range (0.5f, 1.6f));
				// Once opcje.uderzyl or gra_koniec_menu.wychodzi is set, the camera shake and the
				// blood overlays stop.
				if (!opcje.uderzyl && !gra_koniec_menu.wychodzi) {
				kamerabank.GetComponent<Animation>().Play("kamera_ciepie");
				if (opcje.czykrew == true) {
					krewnaekranie ();
				}
			}
				
				if (zombiak.GetComponent<Rigidbody>().isKinematic == true && generator.zycie > 0 && !gra_koniec_menu.wychodzi) {
				// The int overload excludes its maximum, so each hit removes 3 to 14 life.
				generator.zycie -= UnityEngine.Random.Range (3, 15);
				if (opcje.czywibra == true) {
					Handheld.Vibrate ();
				}
				zyciepasek.GetComponent<GUIText>().text = generator.zycie.ToString ();
			} else {
					// Runs on every remaining round once the zombie is no longer kinematic or the
					// player is dead, which keeps the zombie idle and silent.
					muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Stop ();
					zombiak.GetComponent<Animation>().Play("zombi_stoi");
				}
				// opcje.uderzyl is set inside this block, so the death sequence runs only once.
				if (generator.zycie <= 0 && !gra_koniec_menu.wychodzi && !opcje.uderzyl) {
				PlayerPrefs.SetInt ("umarl", 1);
				reklama.SetActive (true);
					kamera.GetComponent<Rigidbody>().useGravity = true;
					kamera.GetComponent<Rigidbody>().isKinematic = false;
				// Gives 1, 2 or 3, one for each death clip.
				int rn = UnityEngine.Random.Range (1, 4);
				if (rn == 1) {
						kamera.GetComponent<AudioSource>().PlayOneShot(smierc1_audio);
				} else if (rn == 2) {
						kamera.GetComponent<AudioSource>().PlayOneShot(smierc2_audio);
				} else if (rn == 3) {
						kamera.GetComponent<AudioSource>().PlayOneShot(smierc3_audio);
					}
					opcje.uderzyl = true;
					// The camera is now a non-kinematic body with gravity, so this int force of
					// 6000–24999 along the zombie's facing direction throws it.
					kamera.GetComponent<Rigidbody>().AddForce(zombiak.transform.forward*UnityEngine.Random.Range(6000,25000));
					przyciski.GetComponent<Animation>().Play("przyciski_schowaj");
				// During either reload animation, the hide animation plays on the base object
				// instead of the hand.
				if (!rekazpistoletem.GetComponent<Animation>().IsPlaying ("rekazpistoletem_reload") && !rekazpistoletem.GetComponent<Animation>().IsPlaying ("rekazpistoletem_reload_last")) {
						rekazpistoletem.GetComponent<Animation>().Play("rekazpistoletem_schowaj");
				} else {
						rekazpistoletembaza.GetComponent<Animation>().Play("rekazpistoletem_schowaj_rel");
					}
					muz = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
					muz.Stop ();
					zombiak.GetComponent<Animation>().Play("zombi_stoi");
				
			}
	}

	}
	}

	/// <summary>
	/// Speed comes back at once, while the detectors only come back after a 1 s delay.
	/// </summary>
	public virtual IEnumerator OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "city" || other.gameObject.tag == "zombie_nogi") {
			zombiak_idzie.speed = generator.glownyspeed;
			yield return new WaitForSeconds (1);
			wykrywaczlewy.SetActive (true);
			wykrywaczprawy.SetActive (true);
		}
	}

	public virtual IEnumerator losowanie ()
	{
		if (!czekanie) {
			czekanie = true;
			losuj = (byte)UnityEngine.Random.Range (1, 3);
			yield return new WaitForSeconds (1);
			czekanie = false;
		}
	}




	/// <summary>
	/// For each side whose czysa flag is true, plays one of four overlays chosen by Range(1, 5),
	/// which gives 1 to 4.
	/// </summary>
	public virtual void krewnaekranie ()
	{
		if (jest_polewej.czysa == true) {
			int x = UnityEngine.Random.Range (1, 5);
			if (x == 1) {
				StartCoroutine(lewychlust1());
			} else if (x == 2) {
				StartCoroutine(lewychlust2());
			} else if (x == 3) {
				StartCoroutine(lewychlust3());
			} else if (x == 4) {
				StartCoroutine(lewychlust4());
			}
		}
		if (jest_poprawej.czysa == true) {
			int x = UnityEngine.Random.Range (1, 5);
			if (x == 1) {
				StartCoroutine(prawychlust1());
			} else if (x == 2) {
				StartCoroutine(prawychlust2());
			} else if (x == 3) {
				StartCoroutine(prawychlust3());
			} else if (x == 4) {
				StartCoroutine(prawychlust4());
			}
		}
	}

	/// <summary>
	/// Each of the eight chlust coroutines plays one fixed blood animation on its own overlay
	/// object.
	/// </summary>
	public virtual IEnumerator lewychlust1 ()
	{
		krewL1.GetComponent<Animation>().Play("krew1l");
		yield return new WaitForSeconds (2.2f);
	}

	public virtual IEnumerator lewychlust2 ()
	{
		krewL2.GetComponent<Animation>().Play("krew2l");
		yield return new WaitForSeconds (2.2f);
	}

	public virtual IEnumerator lewychlust3 ()
	{
		krewL3.GetComponent<Animation>().Play("krew3l");
		yield return new WaitForSeconds (2.2f);
	}

	public virtual IEnumerator lewychlust4 ()
	{
		krewL4.GetComponent<Animation>().Play("krew4l");
		yield return new WaitForSeconds (2.2f);
	}

	public virtual IEnumerator prawychlust1 ()
	{
		krewR1.GetComponent<Animation>().Play("krew1r");
		yield return new WaitForSeconds (2.2f);
	}

	public virtual IEnumerator prawychlust2 ()
	{
		krewR2.GetComponent<Animation>().Play("krew2r");
		yield return new WaitForSeconds (2.2f);
	}

	public virtual IEnumerator prawychlust3 ()
	{
		krewR3.GetComponent<Animation>().Play("krew3r");
		yield return new WaitForSeconds (2.2f);
	}

	public virtual IEnumerator prawychlust4 ()
	{
		krewR4.GetComponent<Animation>().Play("krew4r");
		yield return new WaitForSeconds (2.2f);
	}
}
