/// <summary>
/// Moves the zombie forward in fixed steps, starts random turns and plays random roars while it
/// stays kinematic.
/// </summary>
[System.Serializable]
public class zombiak_idzie : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject gracz;
    public bool idz;
    public int skret;
    [System.NonSerialized]
    public static float speed;
    [System.NonSerialized]
    public static bool kolizja;
    public bool zgoda;
    public byte kierunek;
    public UnityEngine.GameObject ryk1;
    public UnityEngine.GameObject ryk2;
    public UnityEngine.GameObject ryk3;
    public UnityEngine.GameObject ryk4;
    public UnityEngine.GameObject ryk5;
    public UnityEngine.GameObject ryk6;
    public UnityEngine.GameObject ryk7;
    public UnityEngine.GameObject ryk8;
    public UnityEngine.GameObject ryk9;
    public FMOD_StudioEventEmitter cos;

    public virtual System.Collections.IEnumerator Start()
    {
        this.zgoda = true;
        this.idz = true;
        zombiak_idzie.speed = generator.glownyspeed;
        this.StartCoroutine_Auto(this.rycz());
        int i = 0;
        // About 500,050 steps of at least 0.01 s each, so walking ends after roughly 83 minutes or
        // more.
        while (i < 500050)
        {
            if (this.idz == true)
            {
                // Each step moves 0.4 × speed units, e.g. speed 1 gives 0.4 units per step.
                this.transform.position = (this.transform.position + (this.transform.forward * (0.4f * zombiak_idzie.speed)));
                // Started every step, but zgoda lets only one turn run at a time; the others exit
                // immediately.
                this.StartCoroutine_Auto(this.losowyskret());
            }
            yield return new UnityEngine.WaitForSeconds(0.01f);
            i++;
        }
    }

    public virtual System.Collections.IEnumerator losowyskret()
    {
        if (!zombiak_idzie.kolizja && this.zgoda == true)
        {
            // Steering toward the player is turned off for all zombies during the turn and turned
            // back on 1–2 s after it.
            zombiak_boczny.kieruj = false;
            this.zgoda = false;
            // Integer Range excludes the upper bound, so kierunek is 1 (left) or 2 (right).
            this.kierunek = ((byte)(UnityEngine.Random.Range(1, 3)));
            // The bound is drawn again on every check, so the number of steps is random and tends
            // to be small, each step turning 2 degrees.
            for (int i = 0; i < UnityEngine.Random.Range(1, 100); i++)
            {
                if (!zombiak_idzie.kolizja)
                {
                    if (this.kierunek == 1)
                    {
                        this.transform.rotation = (this.transform.rotation * UnityEngine.Quaternion.Euler(0, -2, 0));
                    }
                    if (this.kierunek == 2)
                    {
                        this.transform.rotation = (this.transform.rotation * UnityEngine.Quaternion.Euler(0, 2, 0));
                    }
                    // Faster zombies turn faster: at speed 2 each step waits 0.025 s.
                    yield return new UnityEngine.WaitForSeconds((0.05f / zombiak_idzie.speed));
                }
            }
            // Integer Range: waits 1 or 2 s, then 2 to 4 s before another turn is allowed.
            yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(1, 3));
            zombiak_boczny.kieruj = true;
            yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(2, 5));
            this.zgoda = true;
        }
    }

    /// <summary>
    /// Roars every 3 to 9 whole seconds, with the loop bound drawn again each pass, and stops for
    /// good once the body is no longer kinematic.
    /// </summary>
    public virtual System.Collections.IEnumerator rycz()
    {
        int i = 0;
        while (i < UnityEngine.Random.Range(1, 100))
        {
            yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(3, 10));
            if (!this.rigidbody.isKinematic)
            {
                break;
            }
            // n is 1 to 9, so each of the nine roar objects is equally likely.
            int n = UnityEngine.Random.Range(1, 10);
            if (n == 1)
            {
                this.cos = ((FMOD_StudioEventEmitter)(this.ryk1.GetComponent(typeof(FMOD_StudioEventEmitter))));
                this.cos.StartEvent();
            }
            else
            {
                if (n == 2)
                {
                    this.cos = ((FMOD_StudioEventEmitter)(this.ryk2.GetComponent(typeof(FMOD_StudioEventEmitter))));
                    this.cos.StartEvent();
                }
                else
                {
                    if (n == 3)
                    {
                        this.cos = ((FMOD_StudioEventEmitter)(this.ryk3.GetComponent(typeof(FMOD_StudioEventEmitter))));
                        this.cos.StartEvent();
                    }
                    else
                    {
                        if (n == 4)
                        {
                            this.cos = ((FMOD_StudioEventEmitter)(this.ryk4.GetComponent(typeof(FMOD_StudioEventEmitter))));
                            this.cos.StartEvent();
                        }
                        else
                        {
                            if (n == 5)
                            {
                                this.cos = ((FMOD_StudioEventEmitter)(this.ryk5.GetComponent(typeof(FMOD_StudioEventEmitter))));
                                this.cos.StartEvent();
                            }
                            else
                            {
                                if (n == 6)
                                {
                                    this.cos = ((FMOD_StudioEventEmitter)(this.ryk6.GetComponent(typeof(FMOD_StudioEventEmitter))));
                                    this.cos.StartEvent();
                                }
                                else
                                {
                                    if (n == 7)
                                    {
                                        this.cos = ((FMOD_StudioEventEmitter)(this.ryk7.GetComponent(typeof(FMOD_StudioEventEmitter))));
                                        this.cos.StartEvent();
                                    }
                                    else
                                    {
                                        if (n == 8)
                                        {
                                            this.cos = ((FMOD_StudioEventEmitter)(this.ryk8.GetComponent(typeof(FMOD_StudioEventEmitter))));
                                            this.cos.StartEvent();
                                        }
                                        else
                                        {
                                            if (n == 9)
                                            {
                                                this.cos = ((FMOD_StudioEventEmitter)(this.ryk9.GetComponent(typeof(FMOD_StudioEventEmitter))));
                                                this.cos.StartEvent();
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
    /// Stops forward movement; the walk loop keeps ticking.
    /// </summary>
    public virtual void zatrzym()
    {
        this.idz = false;
    }

    public virtual void wlkolizje()
    {
        zombiak_idzie.kolizja = true;
    }

    public virtual void wylkolizje()
    {
        zombiak_idzie.kolizja = false;
    }
}
