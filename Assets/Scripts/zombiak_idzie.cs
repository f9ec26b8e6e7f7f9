/*
 * Walks this object forward in steps of 0.4*speed every 0.01 s, with occasional random turns,
 * while rycz plays one of nine FMOD roars every few seconds. speed and kolizja are static, so they
 * are shared by every zombie. zombiak_boczny calls wylkolizje, and losowyskret clears and restores
 * zombiak_boczny.kieruj so the two kinds of steering do not run at the same time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class zombiak_idzie : MonoBehaviour
{
    public GameObject gracz;
    public bool idz;
    public int skret;
    [System.NonSerialized]
    public static float speed;
    [System.NonSerialized]
    public static bool kolizja;
    /// <summary>
    /// Allows a random turn to start. It stays false from the start of a turn through its
    /// cool-down, so only one turn runs per zombie.
    /// </summary>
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
    public FMOD_StudioEventEmitter cos;

    public virtual IEnumerator Start()
    {
        zgoda = true;
        idz = true;
        speed = generator.glownyspeed;
        StartCoroutine_Auto(rycz());
        int i = 0;
        while (i < 500050)
        {
            if (idz == true)
            {
                transform.position = transform.position + transform.forward * (0.4f * speed);
                // A new losowyskret is started every tick, but it ends at once unless zgoda is
                // true and kolizja is false.
                StartCoroutine_Auto(losowyskret());
            }
            yield return new WaitForSeconds(0.01f);
            i++;
        }
    }

    public virtual IEnumerator losowyskret()
    {
        if (!kolizja && zgoda == true)
        {
            zombiak_boczny.kieruj = false;
            zgoda = false;
            // The integer Random.Range excludes its maximum, so kierunek is 1 (turn left) or 2
            // (turn right).
            kierunek = (byte)UnityEngine.Random.Range(1, 3);
            // The bound is drawn again on each check, so the number of 2° steps is random but
            // tends to stay well below 99.
            for (int i = 0; i < UnityEngine.Random.Range(1, 100); i++)
            {
                if (!kolizja)
                {
                    if (kierunek == 1)
                    {
                        transform.rotation = transform.rotation * Quaternion.Euler(0, -2, 0);
                    }
                    if (kierunek == 2)
                    {
                        transform.rotation = transform.rotation * Quaternion.Euler(0, 2, 0);
                    }
                    // The pause between steps shrinks as speed grows. At speed 0.5, each 2° step
                    // waits 0.1 s.
                    yield return new WaitForSeconds(0.05f / speed);
                }
            }
            // After turning, the zombie waits 1–2 s before steering toward the player is allowed
            // again. It then waits another 2–4 s before another random turn may start.
            yield return new WaitForSeconds(UnityEngine.Random.Range(1, 3));
            zombiak_boczny.kieruj = true;
            yield return new WaitForSeconds(UnityEngine.Random.Range(2, 5));
            zgoda = true;
        }
    }

    public virtual IEnumerator rycz()
    {
        int i = 0;
        // The iteration limit is drawn again from 1–99 on every check.
        while (i < UnityEngine.Random.Range(1, 100))
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(3, 10));
            // Roaring stops for good once the rigidbody is no longer kinematic.
            if (!rigidbody.isKinematic)
            {
                break;
            }
            // n is 1–9, so each draw starts exactly one of ryk1 to ryk9.
            int n = UnityEngine.Random.Range(1, 10);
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

    public virtual void zatrzym()
    {
        // Stops the forward steps and the starting of turns. The loop in Start keeps running.
        idz = false;
    }

    public virtual void wlkolizje()
    {
        kolizja = true;
    }

    public virtual void wylkolizje()
    {
        kolizja = false;
    }
}
