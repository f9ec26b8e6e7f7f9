/*
 * Toggles a zoom when a touch begins on the polezoom texture. Each toggle narrows or widens the
 * camera field of view in steps, plays a matching animation on rekazpistoletem, and fades the
 * chosen crosshair out or in. The static zoom flag is the shared state: the zoom, unzoom and fade
 * coroutines each poll it and stop as soon as it flips, so a later toggle overrides an earlier one
 * mid-animation.
 */
using UnityEngine;
using System.Collections;

public class joy_zoom : MonoBehaviour {

	public GameObject kamera;
	public GameObject rekazpistoletem;
	public GameObject celownik;
	/// <summary>
	/// Set for 0.2 s after each toggle so further taps in that window are ignored.
	/// </summary>
	public bool czekaj;
	public static bool zoom;
	public GUITexture polezoom;
	public GameObject celownik1;
	public GameObject celownik2;
	public GameObject celownik3;
	public GameObject celownik4;
	public GameObject celownik5;
	public GameObject celownik6;

	public void  Update ()
{
	
	if (Input.touchCount == 1)
	{
		
		//jesli trafi
		if (polezoom.HitTest (Input.GetTouch(0).position))
		{
			//jesli dotknie
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				
			 StartCoroutine (zoomglowny () );
				
				
			}
		}
	}
	// With two or more touches only the touch at index 1 is tested, not index 0.
	if (Input.touchCount > 1)
	{
		
		//jesli trafi
		if (polezoom.HitTest (Input.GetTouch(1).position))
		{
			//jesli dotknie
			if (Input.GetTouch(1).phase == TouchPhase.Began)
			{
				
			 StartCoroutine (zoomglowny () );
				
				
			}
		}
	}
	
}
public void Start()
{	
			
	zoom = false;
	// PlayerPrefs.GetInt returns 0 when the key is absent, and any value outside 1 to 6 leaves
	// celownik holding whatever it already had.
	int celnik = PlayerPrefs.GetInt("celownik");
	
	if (celnik == 1)
celownik = celownik1;
	else if (celnik == 2)
celownik = celownik2;
		else if (celnik == 3)
		celownik = celownik3;
		else if (celnik == 4)
		celownik = celownik4;
		else if (celnik == 5)
		celownik = celownik5;
		else if (celnik == 6)
		celownik = celownik6;
	}

 public IEnumerator zoomglowny() {
if (!czekaj)
{
 if (zoom == false){
 zoom = true;
czekaj = true;
StartCoroutine (zoomuj());
yield return new WaitForSeconds(0.2f);
czekaj = false;
}
else if (!czekaj)
{
zoom = false;
czekaj = true;
 StartCoroutine (zoomujminus());
 yield return new WaitForSeconds(0.2f);
czekaj = false;
}
}
}

 public IEnumerator zoomuj() {

rekazpistoletem.animation.Stop();
rekazpistoletem.animation.Play("rekazpistoletem_zoomuj");
StartCoroutine (cel());


	// Starting from 60, the field of view drops by 2 per tick (58, 56, … 26, 24) and stops after
	// 18 steps at 24.
	while (kamera.camera.fieldOfView > 25 && zoom == true){
					
			
			// If the player toggles back mid-zoom, this loop ends and zoomujminus pushes the view
			// back up.
			if (zoom == true)
kamera.camera.fieldOfView = kamera.camera.fieldOfView - 2;
			yield return new WaitForSeconds (0.01f);
		
					}
					// After the pause the held-zoom animation starts only if still zoomed, so an
					// unzoom begun meanwhile keeps its own animation.
					yield return new WaitForSeconds (0.2f);
					
					if (zoom == true)
	rekazpistoletem.animation.Play("rekazpistoletem_zoomuj_luz");
	
	}
	
 public IEnumerator cel() {
float i;
 Color kolor;

	//lub czekaj
	while (celownik.guiTexture.color.a > 0 && zoom == true){
	
	if (zoom == true)
	{
	// Alpha drops 0.05 per tick, so an opaque crosshair takes about 20 ticks to fade out.
	i = celownik.guiTexture.color.a - 0.05f;
	kolor = celownik.guiTexture.color;
	kolor.a = i;
	celownik.guiTexture.color = kolor;
	}
	yield return new WaitForSeconds (0.01f);
		}
	}

 public IEnumerator zoomujminus() {
rekazpistoletem.animation.Stop();
rekazpistoletem.animation.Play("rekazpistoletem_oddal");
StartCoroutine (celminus());


	
	// Rises by 2 per tick until reaching 60; from 24 that takes 18 steps.
	while (kamera.camera.fieldOfView < 60 && zoom == false){
							
			
			if (zoom == false)
		kamera.camera.fieldOfView = kamera.camera.fieldOfView + 2;
			yield return new WaitForSeconds (0.01f);
				}
				
				yield return new WaitForSeconds (0.2f);
				
				if (zoom == false)
	rekazpistoletem.animation.Play("rekazpistoletem_luz");
	
	
}
	
	public IEnumerator celminus() {
	
	float i;
		Color kolor;
				
	
	//lub czekaj
	while (celownik.guiTexture.color.a < 1 && zoom == false){
	
	// Fading back in ends when aiming starts again, mirroring cel.
	if (zoom == false)
	{
	i = celownik.guiTexture.color.a + 0.05f;
	kolor = celownik.guiTexture.color;
	kolor.a = i;
	celownik.guiTexture.color = kolor;
	}
	yield return new WaitForSeconds (0.01f);
		}
	}
}
