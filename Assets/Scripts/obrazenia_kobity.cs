/*
 * Reacts when a collider tagged "pocisk" enters this body part's trigger: it stops the body's
 * animation and walking script, scores the kill once, and turns the body into a ragdoll pushed
 * along the projectile's direction. Scoring runs only while cialo's own rigidbody is still
 * kinematic. The ragdoll loop then clears that flag on every rigidbody under cialo, cialo's own
 * included, so hits on other parts of the same body skip the scoring. glowa and znikaj run as
 * coroutines afterwards, and znikaj waits until glowa's marker is hidden before it removes the
 * body.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class obrazenia_kobity : MonoBehaviour
{

    /// <summary>
    /// Filled on each hit with every Rigidbody under cialo, including the one on cialo itself.
    /// </summary>
    public Component[] rbs;
    public Component[] colid;
    /// <summary>
    /// Root of the body: its animation, kobita_idzie script and rigidbodies are all driven from
    /// here, and it is what znikaj destroys.
    /// </summary>
    public GameObject cialo;
    public GameObject skora;
    public GameObject pocisk;
    public GameObject wykrywaczlewy;
    public GameObject wykrywaczprawy;
    public GameObject wykrywacztylny;
    public GameObject wykrywaczprzedni;
    public int i;
    public kobita_idzie cos2;
    public GameObject zombiak;
    public FMOD_StudioEventEmitter cos;

    /// <summary>
    /// Cry emitters, stopped together with atak1_audio and zombiak's emitter when a kill is scored.
    /// </summary>
    public GameObject kryk1;
    public GameObject kryk2;
    public GameObject kryk3;
    public GameObject kryk4;
    public GameObject kryk5;
    public GameObject kryk6;

    /// <summary>
    /// Five death sounds, and one of them is picked at random per kill.
    /// </summary>
    public GameObject zabita1;
    public GameObject zabita2;
    public GameObject zabita3;
    public GameObject zabita4;
    public GameObject zabita5;

    public GameObject atak1_audio;

    public GameObject kills;
    public GameObject czaszka;
    public GameObject headshot;
    public void OnTriggerEnter(Collider other)
    {
        int los;

        if (other.gameObject.tag == "pocisk")
        {
            
            cialo.animation.Stop();


            cos2 = (kobita_idzie)cialo.GetComponent(typeof(kobita_idzie));
            cos2.zatrzym();


            if (cialo.rigidbody.isKinematic == true)
            {
                generator.iluchodzi--;

                opcje.trafiono += 1; //ilość trafień

                cos = (FMOD_StudioEventEmitter)zombiak.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();

                cos = (FMOD_StudioEventEmitter)kryk1.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)kryk2.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)kryk3.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)kryk4.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)kryk5.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)kryk6.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();
                cos = (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.Stop();

                // The integer form of Random.Range leaves out its upper bound, so los is 1 to 5,
                // one value per zabita emitter.
                los = Random.Range(1, 6);

                if (los == 1)
                {
                    cos = (FMOD_StudioEventEmitter)zabita1.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 2)
                {
                    cos = (FMOD_StudioEventEmitter)zabita2.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 3)
                {
                    cos = (FMOD_StudioEventEmitter)zabita3.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 4)
                {
                    cos = (FMOD_StudioEventEmitter)zabita4.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else if (los == 5)
                {
                    cos = (FMOD_StudioEventEmitter)zabita5.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }


                opcje.zabitych++;
                kills.guiText.text = (opcje.zabitych.ToString());

                // The name of the part that was hit decides which hit counter grows; a name
                // outside these lists adds to none of them.
                if (this.name == "glowa")
                {
                    opcje.headshot++;
                    StartCoroutine(glowa());
                }

                else if (this.name == "brzuch" || this.name == "klata")
                    opcje.torsoshot++;

                else if (this.name == "bipol_L" || this.name == "bipol_R" || this.name == "reka_L" || this.name == "reka_R")
                    opcje.handshot++;

                else if (this.name == "udo_L" || this.name == "udo_R" || this.name == "lyda_L" || this.name == "lyda_R")
                    opcje.legshot++;

            }
            // The four detectors are switched off on every hit, whether or not it was counted.
            wykrywaczlewy.SetActive(false);
            wykrywaczprawy.SetActive(false);
            wykrywacztylny.SetActive(false);
            wykrywaczprzedni.SetActive(false);




            rbs = cialo.gameObject.GetComponentsInChildren(typeof(Rigidbody));



            // Turning kinematic off hands every limb to the physics engine, which makes the body a
            // ragdoll.
            for (int i = 0; i < rbs.Length; i++)
                ((Rigidbody)rbs[i]).isKinematic = false;

            // Only the part that was hit is pushed, by 70000 along the projectile's forward axis,
            // in the default force mode.
            rigidbody.AddForce(pocisk.transform.forward * 70000);

            // Each hit, counted or not, starts another znikaj.
            StartCoroutine(znikaj());
        }
    }
    /// <summary>
    /// Removes the body once its skin is off screen so it never vanishes in view; checks every 0.5
    /// s up to 1200 times, about 10 minutes, then leaves it. It waits while glowa's headshot marker
    /// shows, so glowa can hide it.
    /// </summary>
    public IEnumerator znikaj()
    {
        int i = 0;
        while (i < 1200)
        {

            yield return new WaitForSeconds(.5f);
            if (!skora.renderer.isVisible && !headshot.activeSelf)
            {
                Destroy(cialo);

                break;
            }

            i++;
        }
    }
    public IEnumerator glowa()
    {
        headshot.SetActive(true);

        // Green and blue are set to zero one at a time, leaving red and alpha unchanged, so the
        // skull shows red.
        Color kolor = czaszka.guiTexture.color;
        kolor.g = 0f;
        czaszka.guiTexture.color = kolor;

        kolor = czaszka.guiTexture.color;
        kolor.b = 0f;
        czaszka.guiTexture.color = kolor;

        // The marker stays up for one second, and znikaj won't destroy the body while it shows.
        yield return new WaitForSeconds(1);

        headshot.SetActive(false);

        // Green and blue go back to 0.5, not to whatever values they had before.
        kolor = czaszka.guiTexture.color;
        kolor.g = 0.5f;
        czaszka.guiTexture.color = kolor;

        kolor = czaszka.guiTexture.color;
        kolor.b = 0.5f;
        czaszka.guiTexture.color = kolor;


    }

}
