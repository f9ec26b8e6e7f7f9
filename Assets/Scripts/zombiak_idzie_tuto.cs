/*
 * Keeps a tutorial zombie roaring at random for as long as its rigidbody stays kinematic. Start
 * copies the global speed into a static, sets the flags and launches rycz. rycz waits a random
 * time, checks the body, then picks one of nine roar objects and starts the FMOD emitter on it.
 * The public methods at the end only set flags, and two of them set a static shared by every
 * instance.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Tutorial zombie: does not move or turn, only roars at long intervals like the main zombie.
/// </summary>
[Serializable]
public class zombiak_idzie_tuto : MonoBehaviour
{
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
    /// <summary>
    /// Holds the emitter from the most recent roar and is overwritten on each pick.
    /// </summary>
    public FMOD_StudioEventEmitter cos;

    public virtual void Start()
    {
        zgoda = true;
        idz = true;
        speed = generator.glownyspeed;
        // rycz runs as its own coroutine, so Start returns at once.
        StartCoroutine_Auto(rycz());
    }

    /// <summary>
    /// Waits 20 to 49 whole seconds between roars and ends when the body stops being kinematic or
    /// after a random count of rounds.
    /// </summary>
    public virtual IEnumerator rycz()
    {
        int i = 0;
        // The bound is drawn again on every check. The loop ends as soon as i reaches that round's
        // draw, so after five roars a draw of 3 stops it.
        while (i < UnityEngine.Random.Range(1, 100))
        {
            // The first roar comes no sooner than 20 s after Start.
            yield return new WaitForSeconds(UnityEngine.Random.Range(20, 50));
            // The check comes after the wait, so a body that stops being kinematic during a wait
            // ends the loop without one last roar.
            if (!rigidbody.isKinematic)
            {
                break;
            }
            // Range(1, 10) yields 1 to 9, one value per roar object.
            int n = UnityEngine.Random.Range(1, 10);
            // The chain tests n in order. Each branch fetches the emitter component from its roar
            // object and starts its event.
            if (n == 1)
            {
                cos = (FMOD_StudioEventEmitter)ryk1.GetComponent(typeof(FMOD_StudioEventEmitter));
                cos.StartEvent();
            }
            else
            {
                if (n == 2)
                {
                    cos = (FMOD_StudioEventEmitter)ryk2.GetComponent(typeof(FMOD_StudioEventEmitter));
                    cos.StartEvent();
                }
                else
                {
                    if (n == 3)
                    {
                        cos = (FMOD_StudioEventEmitter)ryk3.GetComponent(typeof(FMOD_StudioEventEmitter));
                        cos.StartEvent();
                    }
                    else
                    {
                        if (n == 4)
                        {
                            cos = (FMOD_StudioEventEmitter)ryk4.GetComponent(typeof(FMOD_StudioEventEmitter));
                            cos.StartEvent();
                        }
                        else
                        {
                            if (n == 5)
                            {
                                cos = (FMOD_StudioEventEmitter)ryk5.GetComponent(typeof(FMOD_StudioEventEmitter));
                                cos.StartEvent();
                            }
                            else
                            {
                                if (n == 6)
                                {
                                    cos = (FMOD_StudioEventEmitter)ryk6.GetComponent(typeof(FMOD_StudioEventEmitter));
                                    cos.StartEvent();
                                }
                                else
                                {
                                    if (n == 7)
                                    {
                                        cos = (FMOD_StudioEventEmitter)ryk7.GetComponent(typeof(FMOD_StudioEventEmitter));
                                        cos.StartEvent();
                                    }
                                    else
                                    {
                                        if (n == 8)
                                        {
                                            cos = (FMOD_StudioEventEmitter)ryk8.GetComponent(typeof(FMOD_StudioEventEmitter));
                                            cos.StartEvent();
                                        }
                                        else
                                        {
                                            if (n == 9)
                                            {
                                                cos = (FMOD_StudioEventEmitter)ryk9.GetComponent(typeof(FMOD_StudioEventEmitter));
                                                cos.StartEvent();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            i++;
        }
    }

    /// <summary>
    /// Sets idz, which nothing in this class reads.
    /// </summary>
    public virtual void zatrzym()
    {
        idz = false;
    }

    /// <summary>
    /// Sets the shared static flag for all instances.
    /// </summary>
    public virtual void wlkolizje()
    {
        kolizja = true;
    }

    /// <summary>
    /// Clears the shared static flag for all instances.
    /// </summary>
    public virtual void wylkolizje()
    {
        kolizja = false;
    }
}
