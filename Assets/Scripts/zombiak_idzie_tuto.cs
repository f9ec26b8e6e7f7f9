using System;

/// <summary>
/// Tutorial zombie: does not move or turn, only roars at long intervals like the main zombie.
/// </summary>
[Serializable]
public class zombiak_idzie_tuto : UnityEngine.MonoBehaviour
{
    public bool idz;
    public int skret;
    [NonSerialized]
    public static float speed;
    [NonSerialized]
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

    public virtual void Start()
    {
        this.zgoda = true;
        this.idz = true;
        zombiak_idzie_tuto.speed = generator.glownyspeed;
        this.StartCoroutine_Auto(this.rycz());
    }

    /// <summary>
    /// Waits 20 to 49 whole seconds between roars and ends when the body stops being kinematic or
    /// after a random count of rounds.
    /// </summary>
    public virtual System.Collections.IEnumerator rycz()
    {
        int i = 0;
        while (i < UnityEngine.Random.Range(1, 100))
        {
            yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(20, 50));
            if (!this.rigidbody.isKinematic)
            {
                break;
            }
            // Range(1, 10) yields 1 to 9, one value per roar object.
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
    /// Sets idz, which nothing in this class reads.
    /// </summary>
    public virtual void zatrzym()
    {
        this.idz = false;
    }

    public virtual void wlkolizje()
    {
        zombiak_idzie_tuto.kolizja = true;
    }

    public virtual void wylkolizje()
    {
        zombiak_idzie_tuto.kolizja = false;
    }
}
