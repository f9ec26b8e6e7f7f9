/*
 * Reacts to a bullet, an object tagged "pocisk", entering one body-part trigger of a demon driven
 * by demon_idzie. Every hit stops the body, turns its child rigidbodies into a ragdoll, pushes the
 * struck part and starts znikaj. Only the first hit also updates shared counters, silences roar
 * and attack sounds, plays one of five death sounds and counts the hit zone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class obrazenia_demona : MonoBehaviour
{
	/// <summary>
	/// Refilled on each hit with the Rigidbody components under cialo, cialo's own included.
	/// </summary>
	public Component[] rbs;
	public Component[] colid;
	public GameObject cialo;
	public GameObject skora;
	public GameObject pocisk;
	public GameObject wykrywaczlewy;
	public GameObject wykrywaczprawy;
	public GameObject wykrywacztylny;
	public GameObject wykrywaczprzedni;
	public int i;
	public demon_idzie cos2;
	public GameObject zombiak;
	public FMOD_StudioEventEmitter cos;
	public GameObject dryk1;
	public GameObject dryk2;
	public GameObject dryk3;
	public GameObject dryk4;
	public GameObject dryk5;
	public GameObject dryk6;
	public GameObject dryk7;
	public GameObject dryk8;
	public GameObject dryk9;
	public GameObject zabito1;
	public GameObject zabito2;
	public GameObject zabito3;
	public GameObject zabito4;
	public GameObject zabito5;
	public GameObject atak1_audio;
	public GameObject atak2_audio;
	public GameObject kills;
	public GameObject czaszka;
	public GameObject headshot;
	public virtual void OnTriggerEnter(Collider other)
	{
		int v;
		if (other.gameObject.tag == "pocisk")
		{
			cialo.animation.Stop();
			cos2 = (demon_idzie) cialo.GetComponent(typeof(demon_idzie));
			cos2.zatrzym();
			// cialo's rigidbody is kinematic only until the loop below releases the ragdoll, so
			// scoring runs once per demon even when more parts or bullets trigger.
			if (cialo.rigidbody.isKinematic == true)
			{
				// These counters are statics shared by all enemies.
				generator.iluchodzi--;
				opcje.trafiono += 1;
				// Stops the walking, roar and both attack emitters so only the death sound plays.
				cos = (FMOD_StudioEventEmitter) zombiak.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk1.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk2.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk3.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk4.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk5.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk6.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk7.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk8.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) dryk9.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) atak2_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				// Integer Random.Range excludes the upper bound, so v runs 1 to 5, one per zabito
				// emitter; v = 2 starts zabito2.
				v = UnityEngine.Random.Range(1, 6);
				if (v == 1)
				{
					cos = (FMOD_StudioEventEmitter) zabito1.GetComponent(typeof(FMOD_StudioEventEmitter));
					cos.StartEvent();
				}
				else
				{
					if (v == 2)
					{
						cos = (FMOD_StudioEventEmitter) zabito2.GetComponent(typeof(FMOD_StudioEventEmitter));
						cos.StartEvent();
					}
					else
					{
						if (v == 3)
						{
							cos = (FMOD_StudioEventEmitter) zabito3.GetComponent(typeof(FMOD_StudioEventEmitter));
							cos.StartEvent();
						}
						else
						{
							if (v == 4)
							{
								cos = (FMOD_StudioEventEmitter) zabito4.GetComponent(typeof(FMOD_StudioEventEmitter));
								cos.StartEvent();
							}
							else
							{
								if (v == 5)
								{
									cos = (FMOD_StudioEventEmitter) zabito5.GetComponent(typeof(FMOD_StudioEventEmitter));
									cos.StartEvent();
								}
							}
						}
					}
				}
				opcje.zabitych++;
				// Shows the shared kill total.
				kills.guiText.text = opcje.zabitych.ToString();
				// name is this collider object's name; arms here are matched as reka_L and reka_R,
				// and a name outside all lists counts in no zone.
				if (name == "glowa")
				{
					opcje.headshot++;
					StartCoroutine_Auto(glowa());
				}
				if (name == "brzuch" || name == "klata")
				{
					opcje.torsoshot++;
				}
				if (name == "bipol_L" || name == "bipol_R" || name == "reka_L" || name == "reka_R")
				{
					opcje.handshot++;
				}
				if (name == "udo_L" || name == "udo_R" || name == "lyda_L" || name == "lyda_R")
				{
					opcje.legshot++;
				}
			}
			// Runs on every hit, first or not: detectors off, ragdoll released.
			wykrywaczlewy.SetActive(false);
			wykrywaczprawy.SetActive(false);
			wykrywacztylny.SetActive(false);
			wykrywaczprzedni.SetActive(false);
			rbs = cialo.gameObject.GetComponentsInChildren(typeof(Rigidbody));
			// The cast to Rigidbody holds because only Rigidbody components were requested.
			foreach (Rigidbody rb in rbs)
			{
				rb.isKinematic = false;
			}
			// Pushes only this part along the bullet's forward direction.
			rigidbody.AddForce(pocisk.transform.forward * 70000);
			StartCoroutine_Auto(znikaj());
		}
	}
	/// <summary>
	/// One copy starts per hit. The body is destroyed only when the skin is off screen, checked
	/// every 0.5 s for at most about 10 minutes, and not while glowa's headshot marker shows.
	/// </summary>
	public virtual IEnumerator znikaj()
	{
		var i = 0;
		while (i < 1200)
		{
			yield return new WaitForSeconds(0.5f);
			if (!skora.renderer.isVisible && !headshot.activeSelf)
			{
				UnityEngine.Object.Destroy(cialo);
				break;
			}
			i++;
		}
	}
	/// <summary>
	/// Color is a struct, so each channel is read, set and written back: green and blue sit at 0
	/// for one second while the marker shows, then go to 0.5.
	/// </summary>
	public virtual IEnumerator glowa()
	{
		headshot.SetActive(true);
		Color kolor = czaszka.guiTexture.color;
		kolor.g = 0;
		czaszka.guiTexture.color = kolor;
		kolor = czaszka.guiTexture.color;
		kolor.b = 0;
		czaszka.guiTexture.color = kolor;
		yield return new WaitForSeconds(1);
		headshot.SetActive(false);
		kolor = czaszka.guiTexture.color;
		kolor.g = 0.5f;
		czaszka.guiTexture.color = kolor;
		kolor = czaszka.guiTexture.color;
		kolor.b = 0.5f;
		czaszka.guiTexture.color = kolor;
	}
}
