/*
 * Reacts to a bullet, an object tagged "pocisk", entering one body-part trigger of an enemy. Each
 * hit stops the body's animation and walking, switches off four detector objects, releases the
 * child rigidbodies as a ragdoll, pushes the struck part and starts znikaj to remove the body
 * later. Only the first hit on a body also updates shared counters, silences its sounds, plays a
 * random death sound and counts the hit zone, while glowa flashes a headshot marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class obrazenia : MonoBehaviour
{
	/// <summary>
	/// Refilled on every hit with the Rigidbody components found under cialo, cialo's own included;
	/// the loop below casts each one to Rigidbody.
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
	public zombiak_idzie cos2;
	public GameObject zombiak;
	public FMOD_StudioEventEmitter cos;
	public GameObject ryk1;
	public GameObject ryk2;
	public GameObject ryk3;
	public GameObject ryk4;
	public GameObject ryk5;
	public GameObject ryk6;
	public GameObject ryk7;
	public GameObject ryk8;
	public GameObject ryk9;
	public GameObject zabity1;
	public GameObject zabity2;
	public GameObject zabity3;
	public GameObject zabity4;
	public GameObject zabity5;
	public GameObject zabity6;
	public GameObject zabity7;
	public GameObject atak1_audio;
	public GameObject kills;
	public GameObject czaszka;
	public GameObject headshot;
	public virtual void OnTriggerEnter(Collider other)
	{
		int v;
		if (other.gameObject.tag == "pocisk")
		{
			cialo.animation.Stop();
			cos2 = (zombiak_idzie) cialo.GetComponent(typeof(zombiak_idzie));
			cos2.zatrzym();
			// The root rigidbody stays kinematic only until the loop below releases the ragdoll,
			// so this scoring block runs once per enemy even when several parts or later bullets
			// trigger.
			if (cialo.rigidbody.isKinematic == true)
			{
				// generator.iluchodzi and the opcje counters are statics shared by every enemy, so
				// each kill changes the totals once.
				generator.iluchodzi--;
				opcje.trafiono += 1;
				// Silences the walking, roar and attack emitters before the death sound starts, so
				// only the death sound plays on.
				cos = (FMOD_StudioEventEmitter) zombiak.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk1.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk2.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk3.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk4.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk5.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk6.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk7.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk8.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) ryk9.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				cos = (FMOD_StudioEventEmitter) atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
				cos.Stop();
				// Integer Random.Range excludes its upper bound, so v is 1 to 7, one per zabity
				// emitter; v = 4, for example, starts zabity4.
				v = UnityEngine.Random.Range(1, 8);
				if (v == 1)
				{
					cos = (FMOD_StudioEventEmitter) zabity1.GetComponent(typeof(FMOD_StudioEventEmitter));
					cos.StartEvent();
				}
				else
				{
					if (v == 2)
					{
						cos = (FMOD_StudioEventEmitter) zabity2.GetComponent(typeof(FMOD_StudioEventEmitter));
						cos.StartEvent();
					}
					else
					{
						if (v == 3)
						{
							cos = (FMOD_StudioEventEmitter) zabity3.GetComponent(typeof(FMOD_StudioEventEmitter));
							cos.StartEvent();
						}
						else
						{
							if (v == 4)
							{
								cos = (FMOD_StudioEventEmitter) zabity4.GetComponent(typeof(FMOD_StudioEventEmitter));
								cos.StartEvent();
							}
							else
							{
								if (v == 5)
								{
									cos = (FMOD_StudioEventEmitter) zabity5.GetComponent(typeof(FMOD_StudioEventEmitter));
									cos.StartEvent();
								}
								else
								{
									if (v == 6)
									{
										cos = (FMOD_StudioEventEmitter) zabity6.GetComponent(typeof(FMOD_StudioEventEmitter));
										cos.StartEvent();
									}
									else
									{
										if (v == 7)
										{
											cos = (FMOD_StudioEventEmitter) zabity7.GetComponent(typeof(FMOD_StudioEventEmitter));
											cos.StartEvent();
										}
									}
								}
							}
						}
					}
				}
				opcje.zabitych++;
				// Shows the shared kill total, not a count for this enemy.
				kills.guiText.text = opcje.zabitych.ToString();
				// name is this collider's own object name, so the struck part picks the zone
				// counter; a name in none of these lists adds to no zone.
				if (name == "glowa")
				{
					opcje.headshot++;
					StartCoroutine_Auto(glowa());
				}
				if (name == "brzuch" || name == "klata")
				{
					opcje.torsoshot++;
				}
				if (name == "bipol_L" || name == "bipol_R" || name == "przedramie_L" || name == "przedramie_R")
				{
					opcje.handshot++;
				}
				if (name == "udo_L" || name == "udo_R" || name == "lyda_L" || name == "lyda_R")
				{
					opcje.legshot++;
				}
			}
			wykrywaczlewy.SetActive(false);
			wykrywaczprawy.SetActive(false);
			wykrywacztylny.SetActive(false);
			wykrywaczprzedni.SetActive(false);
			rbs = cialo.gameObject.GetComponentsInChildren(typeof(Rigidbody));
			foreach (Rigidbody rb in rbs)
			{
				rb.isKinematic = false;
			}
			// Pushes only this struck part along the bullet's forward direction, using the default
			// force mode.
			rigidbody.AddForce(pocisk.transform.forward * 70000);
			StartCoroutine_Auto(znikaj());
		}
	}
	public virtual IEnumerator znikaj()
	{
		var i = 0;
		// Polls every 0.5 s for at most 1200 checks, about 10 minutes. The body is removed only
		// while its skin is off screen, and stays if it is visible the whole time. It also waits
		// while the headshot marker shows, since glowa runs on this body and restores it.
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
	/// Color is a struct, so each channel is read, changed and written back; green and blue go to 0
	/// for one second while the marker shows, then to 0.5.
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
