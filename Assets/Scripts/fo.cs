/// <summary>
/// Pistol controller: reads the fire button from touches, spends shared ammo, spawns a projectile
/// copy and plays recoil, shot and empty-click sounds.
/// </summary>
[System.Serializable]
public class fo : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject pocisk;
    public UnityEngine.GameObject kamera;
    public UnityEngine.GameObject klama;
    public UnityEngine.GameObject pusty;
    [System.NonSerialized]
    public static byte strzaly;
    public UnityEngine.GameObject rekazpistoletem;
    public UnityEngine.GameObject strzaly_txt;
    public UnityEngine.GameObject reload;
    public FMOD_StudioEventEmitter cos;

    public virtual void Start()
    {
        // Scene index 3 starts with 3 rounds, every other scene with 9.
        if (UnityEngine.Application.loadedLevel == 3)
        {
            fo.strzaly = 3;
        }
        else
        {
            fo.strzaly = 9;
        }
    }

    public virtual void Update()
    {
        // Only the first two touches are checked, so a tap on the trigger counts whether it is the
        // first or second finger down.
        if (UnityEngine.Input.touchCount == 1 && this.spust.HitTest(UnityEngine.Input.GetTouch(0).position) && UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
        {
            this.strzal();
        }
        if (UnityEngine.Input.touchCount > 1 && this.spust.HitTest(UnityEngine.Input.GetTouch(1).position) && UnityEngine.Input.GetTouch(1).phase == UnityEngine.TouchPhase.Began)
        {
            this.strzal();
        }
    }

    public UnityEngine.GUITexture spust;

    public virtual void strzal()
    {
        // While the recoil animation is still playing, taps are ignored; this caps the fire rate
        // at one shot per recoil clip.
        if (!this.rekazpistoletem.animation.isPlaying)
        {
            if (fo.strzaly > 0)
            {
                this.cos = ((FMOD_StudioEventEmitter)(this.klama.GetComponent(typeof(FMOD_StudioEventEmitter))));
                this.cos.StartEvent();
                // The template projectile is cloned at its own pose; it stays in the scene and the
                // copy is the one that flies.
                UnityEngine.GameObject rakieta = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.pocisk, this.pocisk.transform.position, this.pocisk.transform.rotation)));
                rakieta.SetActive(true);
                // The clone is made non-kinematic so AddForce takes effect; the force is large
                // because it is applied once as a plain force, not an impulse.
                rakieta.rigidbody.isKinematic = false;
                rakieta.rigidbody.AddForce((this.pocisk.transform.forward * 3500000));
                // The last round plays its own clip and starts the reload flash at once.
                if (fo.strzaly > 1)
                {
                    this.klama.animation.Stop();
                    this.klama.animation.Play("gun_strzal");
                }
                else
                {
                    this.klama.animation.Stop();
                    this.klama.animation.Play("gun_strzal_last");
                    this.StartCoroutine_Auto(this.migaj());
                }
                this.rekazpistoletem.animation.Stop();
                this.rekazpistoletem.animation.Play("rekazpistoletem_odrzut");
                // Decrement only happens inside the strzaly > 0 branch, so the byte cannot wrap
                // below zero.
                fo.strzaly--;
                this.strzaly_txt.guiText.text = fo.strzaly.ToString();
                opcje.strzalow += 1;
                // The clone is removed after one second even if it hits nothing.
                UnityEngine.Object.Destroy(rakieta, 1);
            }
            else
            {
                // Empty magazine: every tap restarts the flash and plays the empty sound;
                // overlapping flashes simply overwrite alpha.
                this.StartCoroutine_Auto(this.migaj());
                this.cos = ((FMOD_StudioEventEmitter)(this.pusty.GetComponent(typeof(FMOD_StudioEventEmitter))));
                this.cos.StartEvent();
            }
        }
    }

    /// <summary>
    /// Flashes the reload hint by stepping its alpha every 0.1 s with decreasing peaks, ending at
    /// 0.117, about 1.5 s in all.
    /// </summary>
    public virtual System.Collections.IEnumerator migaj()
    {
        UnityEngine.Color kolor;
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.4f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.3f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.3f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.3f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.2f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.15f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.13f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.12f;
        this.reload.guiTexture.color = kolor;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        kolor = this.reload.guiTexture.color;
        kolor.a = 0.117f;
        this.reload.guiTexture.color = kolor;
        yield break;
    }
}
