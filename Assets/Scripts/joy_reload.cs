/*
 * Reloads the pistol when a touch begins on the reload field. A coroutine plays the sound and the
 * hand and gun animations, then refills the shot count to 9 and updates its on-screen text.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class joy_reload : MonoBehaviour
{
	public GameObject rekazpistoletem;
	public GameObject gun;
	public GameObject strzaly_txt;
	public FMOD_StudioEventEmitter cos;
	public GameObject reload_sound;
	public GameObject reload2_sound;
	public GUITexture polereload;
	public bool laduje;

	public virtual void Start()
	{
		laduje = false;
	}

	public virtual void Update()
	{
		if (Input.touchCount == 1 && polereload.HitTest(Input.GetTouch(0).position))
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				StartCoroutine(reload());
			}
		}
		// With more than one finger down, only the second touch is checked.
		if (Input.touchCount > 1 && polereload.HitTest(Input.GetTouch(1).position))
		{
			if (Input.GetTouch(1).phase == TouchPhase.Began)
			{
				StartCoroutine(reload());
			}
		}
	}

	public virtual IEnumerator reload()
	{
		// laduje blocks overlapping reloads and stays set for 4 s in total: 3.5 s until the refill
		// and 0.5 s after it.
		if (!laduje)
		{
			laduje = true;
			// An empty count picks the separate sound and the _last animations.
			if (fo.strzaly == 0)
			{
				cos = (reload2_sound.GetComponent(typeof(FMOD_StudioEventEmitter)) as FMOD_StudioEventEmitter);
				cos.StartEvent();
				rekazpistoletem.animation.Play("rekazpistoletem_reload_last");
				gun.animation.Play("gun_reload_last");
			}
			else
			{
				cos = (reload_sound.GetComponent(typeof(FMOD_StudioEventEmitter)) as FMOD_StudioEventEmitter);
				cos.StartEvent();
				rekazpistoletem.animation.Play("rekazpistoletem_reload");
				gun.animation.Play("gun_reload");
			}
			yield return new WaitForSeconds(3.5f);
			fo.strzaly = 9;
			strzaly_txt.guiText.text = fo.strzaly.ToString();
			yield return new WaitForSeconds(0.5f);
			laduje = false;
		}
	}
}
