/*
 * Handles a bullet hitting one body part of an enemy and keeps its counts in intro_opcje's static
 * fields. The first hit on a body lowers the spawner count, silences the roar and attack emitters,
 * plays one of seven random death sounds and tallies the zone named by this part. Every hit then
 * makes all rigidbodies under cialo non-kinematic and pushes this part, which ragdolls the body
 * and makes later hits skip the counting. znikaj polls until the body is off screen and glowa's
 * headshot marker is hidden, then destroys cialo, so the two coroutines share headshot as a
 * signal.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Same as the walking version but for the tutorial; counts go to intro_opcje, and arm parts are
/// named przedramie.
/// </summary>
[System.Serializable]
public class obrazenia_tuto : MonoBehaviour
{

    /// <summary>
    /// Filled on each hit with every Rigidbody under cialo, and GetComponentsInChildren includes
    /// cialo's own, so the loop below also clears the flag the first-hit check reads.
    /// </summary>
    public Component[] rbs;
    public Component[] colid;
    /// <summary>
    /// Root of the whole enemy, shared by all its hit-zone parts, so its kinematic flag marks the
    /// body as already counted for every part.
    /// </summary>
    public GameObject cialo;
    /// <summary>
    /// Its renderer's visibility decides when znikaj may remove the body.
    /// </summary>
    public GameObject skora;
    /// <summary>
    /// An assigned object whose forward direction aims the push, not the collider that hit.
    /// </summary>
    public GameObject pocisk;
    public GameObject wykrywaczlewy;
    public GameObject wykrywaczprawy;
    public GameObject wykrywacztylny;
    public GameObject wykrywaczprzedni;
    public int i;
    public zombiak_idzie cos2;
    public GameObject zombiak;
    /// <summary>
    /// Reused for each emitter lookup below, so it ends holding only the last one fetched.
    /// </summary>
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

    /// <summary>
    /// Exactly one of these seven emitters starts per kill, picked by los.
    /// </summary>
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
    /// <summary>
    /// Set active by glowa for one second, while znikaj will not destroy the body.
    /// </summary>
    public GameObject headshot;
    public void OnTriggerEnter(Collider other)
    {
        int los;

        // Only colliders tagged "pocisk" do anything; any other trigger entry is ignored.
        if (other.gameObject.tag == "pocisk")
        {

            cialo.animation.Stop();

            // Only the first hit counts, while the body is still kinematic.
            if (cialo.rigidbody.isKinematic == true)
            {
                // A static counter in generator, lowered once per body because it sits inside the
                // first-hit check.
                generator.iluchodzi--;

                intro_opcje.trafiono += 1; //ilość trafień

                cos = (FMOD_StudioEventEmitter)zombiak.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();

                cos = (FMOD_StudioEventEmitter)ryk1.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk2.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk3.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk4.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk5.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk6.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk7.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk8.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)ryk9.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();

                // The upper bound is excluded, so los is 1 to 7, one per death sound.
                los = Random.Range(1, 8);

                // For example, los 4 starts only zabity4's event.
                if (los == 1)
                {
                    cos = (FMOD_StudioEventEmitter)zabity1.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 2)
                {
                    cos = (FMOD_StudioEventEmitter)zabity2.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 3)
                {
                    cos = (FMOD_StudioEventEmitter)zabity3.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 4)
                {
                    cos = (FMOD_StudioEventEmitter)zabity4.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 5)
                {
                    cos = (FMOD_StudioEventEmitter)zabity5.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 6)
                {
                    cos = (FMOD_StudioEventEmitter)zabity6.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 7)
                {
                    cos = (FMOD_StudioEventEmitter)zabity7.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }



                intro_opcje.zabitych++;
                // The counter is raised first, so the text shows the new total, e.g. 3 after the
                // third kill.
                kills.guiText.text = (intro_opcje.zabitych.ToString());

                // Exact name match; any other name counts toward no zone.
                if (this.name == "glowa")
                {
                    intro_opcje.headshot++;
                    StartCoroutine(glowa());
                }

                else if (this.name == "brzuch" || this.name == "klata")
                    intro_opcje.torsoshot++;

                else if (this.name == "bipol_L" || this.name == "bipol_R" || this.name == "przedramie_L" || this.name == "przedramie_R")
                    intro_opcje.handshot++;

                else if (this.name == "udo_L" || this.name == "udo_R" || this.name == "lyda_L" || this.name == "lyda_R")
                    intro_opcje.legshot++;
            }




            // All child rigidbodies go non-kinematic, which also blocks a second count.
            rbs = cialo.gameObject.GetComponentsInChildren(typeof(Rigidbody));



            for (int i = 0; i < rbs.Length; i++)
                ((Rigidbody)rbs[i]).isKinematic = false;

            // Uses the default force mode for one physics step, on this part only; the other limbs
            // move through their joints.
            rigidbody.AddForce(pocisk.transform.forward * 70000);

            // Each hit starts its own poller, so a body hit by several bullets can run several of
            // them at once.
            StartCoroutine(znikaj());
        }
    }
    /// <summary>
    /// Checks every 0.5 s, up to 1200 times, and removes the body only when its skin is not on
    /// screen and glowa's headshot marker is hidden.
    /// </summary>
    public IEnumerator znikaj()
    {
        int i = 0;
        // 1200 checks at 0.5 s each is about 600 s, after which the body stays.
        while (i < 1200)
        {

            yield return new WaitForSeconds(.5f);
            // Both conditions must hold at the same check; a visible skin or a showing marker
            // waits another 0.5 s.
            if (!skora.renderer.isVisible && !headshot.activeSelf)
            {
                Destroy(cialo);

                // Leaving the loop ends the coroutine right after the destroy.
                break;
            }

            i++;
        }
    }
    /// <summary>
    /// Green and blue go to 0 for one second, then back to 0.5 whatever they were before.
    /// </summary>
    public IEnumerator glowa()
    {
        headshot.SetActive(true);

        // Each channel is read and written back separately; red and alpha keep their values.
        Color kolor = czaszka.guiTexture.color;
        kolor.g = 0f;
        czaszka.guiTexture.color = kolor;

        kolor = czaszka.guiTexture.color;
        kolor.b = 0f;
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
