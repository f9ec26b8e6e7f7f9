/*
 * Lets the player fire by touching an on-screen trigger, spawning a pushed copy of a projectile
 * template while the static byte strzaly counts down the shots left. Update passes touches to
 * strzal, which drives the gun and arm animations, the FMOD sounds, the shot-count text and the
 * opcje.strzalow counter. When the last shot is fired, or a shot is tried with none left, the
 * coroutine migaj makes the reload texture flicker.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fo : MonoBehaviour
{
    public GameObject pocisk;
    public GameObject kamera;
    public GameObject klama;
    public GameObject pusty;
    [System.NonSerialized]
    public static byte strzaly;
    public GameObject rekazpistoletem;
    public GameObject strzaly_txt;
    public GameObject reload;
    public FMOD_StudioEventEmitter cos;

    public virtual void Start()
    {
        if (Application.loadedLevel == 3)
        {
            strzaly = 3;
        }
        else
        {
            strzaly = 9;
        }
    }

    public virtual void Update()
    {
        // With exactly one touch, the first touch fires if it begins inside the spust texture.
        if (Input.touchCount == 1 && spust.HitTest(Input.GetTouch(0).position) && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            strzal();
        }
        // With two or more touches, only the second touch is checked, so a thumb resting elsewhere
        // does not block a tap on spust.
        if (Input.touchCount > 1 && spust.HitTest(Input.GetTouch(1).position) && Input.GetTouch(1).phase == TouchPhase.Began)
        {
            strzal();
        }
    }

    public GUITexture spust;

    public virtual void strzal()
    {
        // While the recoil animation on rekazpistoletem is still playing, a tap does nothing,
        // which limits how fast the player can fire.
        if (!rekazpistoletem.animation.isPlaying)
        {
            if (strzaly > 0)
            {
                cos = (FMOD_StudioEventEmitter)klama.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.StartEvent();
                // The template pocisk supplies the spawn pose and forward direction. Its copy is
                // activated and made non-kinematic so the force below can move it.
                GameObject rakieta = (GameObject)Instantiate(pocisk, pocisk.transform.position, pocisk.transform.rotation);
                rakieta.SetActive(true);
                rakieta.rigidbody.isKinematic = false;
                rakieta.rigidbody.AddForce(pocisk.transform.forward * 3500000);
                // strzaly has not been decremented yet, so a value of 1 here means this is the
                // last shot. That shot gets its own gun animation and starts the reload flicker.
                if (strzaly > 1)
                {
                    klama.animation.Stop();
                    klama.animation.Play("gun_strzal");
                }
                else
                {
                    klama.animation.Stop();
                    klama.animation.Play("gun_strzal_last");
                    StartCoroutine_Auto(migaj());
                }
                rekazpistoletem.animation.Stop();
                rekazpistoletem.animation.Play("rekazpistoletem_odrzut");
                // strzaly is never decremented at 0 because of the check above, so the byte cannot
                // wrap around to 255.
                strzaly--;
                strzaly_txt.guiText.text = strzaly.ToString();
                opcje.strzalow += 1;
                // The projectile copy is removed one second after it spawns, whether or not it hit
                // anything.
                Destroy(rakieta, 1);
            }
            else
            {
                // When there are no shots left, the reload flicker plays and the sound on pusty
                // plays, but nothing is spawned.
                StartCoroutine_Auto(migaj());
                cos = (FMOD_StudioEventEmitter)pusty.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.StartEvent();
            }
        }
    }

    /// <summary>
    /// Each step reads the current colour again and changes only its alpha. The peaks fall through
    /// 0.4, 0.3, 0.2, 0.15, 0.13 and 0.12, with a return to 0.117 between them. There are fifteen
    /// 0.1 s waits, so the flicker lasts about 1.5 s and ends at 0.117.
    /// </summary>
    public virtual IEnumerator migaj()
    {
        Color kolor;
        kolor = reload.guiTexture.color;
        kolor.a = 0.4f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.3f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.3f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.3f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.2f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.15f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.13f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.12f;
        reload.guiTexture.color = kolor;
        yield return new WaitForSeconds(0.1f);
        kolor = reload.guiTexture.color;
        kolor.a = 0.117f;
        reload.guiTexture.color = kolor;
    }
}
