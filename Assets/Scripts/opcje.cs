/*
 * Sets up the game scene from PlayerPrefs and holds the shared stats. Awake applies the saved
 * quality level and clears gra_koniec_menu.wychodzi. Start zeroes the static counters that
 * hit-zone scripts raise, reads the gyro, vibration, blood and crosshair type and size settings,
 * and starts two coroutines. fadein slowly raises music volume toward a saved target, stopping
 * early once wychodzi is set. waliserce reads generator.zycie each second and drives heartbeat and
 * breathing sounds whose loudness grows as health drops, using sercewali and szybkodycha to start
 * each sound only on the change and stop it when health recovers or uderzyl is set.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Game-scene settings and stats; the static counters are shared with the hit-zone scripts and
/// reset in Start.
/// </summary>
[System.Serializable]
public class opcje : MonoBehaviour
{
    public bool czygyro;
    /// <summary>
    /// Static, so shared by every instance and kept across scene loads, which is why Start sets
    /// each back to 0.
    /// </summary>
    public static int zabitych;
    public static int headshot;
    public static int torsoshot;
    public static int handshot;
    public static int legshot;
    public static float trafiono;
    public static float strzalow;
    public static float celownosc;
    /// <summary>
    /// While true, waliserce stops and keeps off both the heartbeat and the breathing.
    /// </summary>
    public static bool uderzyl;
    public static float total;

    public AudioSource tlo;

    /// <summary>
    /// Parent whose x and y scale set the crosshair size for whichever variant is shown.
    /// </summary>
    public GameObject celownik;

    public GameObject celownik1;
    public GameObject celownik2;
    public GameObject celownik3;
    public GameObject celownik4;
    public GameObject celownik5;
    public GameObject celownik6;

    public GameObject przyciemnienie;
    public GameObject przyciski;

    public GameObject joypole;
    /// <summary>
    /// Static flags filled from PlayerPrefs in Start; vibration reads the key "czyvibra".
    /// </summary>
    public static bool czywibra;
    public static bool czykrew;

    public AudioSource sercebaza;
    public AudioSource oddechbaza;
    /// <summary>
    /// Holds the last health value read, so the volume and pitch formulas work in floats.
    /// </summary>
    public float zyciowa;
    /// <summary>
    /// True while the heartbeat plays, so Play is called only when health first drops, not each
    /// second, which would restart the clip.
    /// </summary>
    public bool sercewali;
    public bool szybkodycha;

   
    

    public void Awake()
    {
        // The saved setting counts from 1 while quality levels count from 0, so setting 1 is level
        // 0.
        QualitySettings.SetQualityLevel((PlayerPrefs.GetInt("grafa")-1));
        // Cleared here so a true value left from an earlier exit does not end fadein at its first
        // check.
        gra_koniec_menu.wychodzi = false;
    }
    /// <summary>
    /// The stats reset here, so counts from a former game never carry over.
    /// </summary>
    public void Start()
    {
        // Both flags start false so the first low-health check calls Play.
        sercewali = false;
        szybkodycha = false;
        StartCoroutine(waliserce());
        przyciemnienie.animation.Play("przyciemnienie_start");
        przyciski.animation.Play("przyciski_pokaz");
        StartCoroutine(fadein());
        uderzyl = false;
        zabitych = 0;
        headshot = 0;
        torsoshot = 0;
        handshot = 0;
        legshot = 0;
        strzalow = 0;
        trafiono = 0; //trafienia
        total = 0;
        celownosc = 0; //celność


        // Any nonzero saved value turns gyro on, and gyro hides the on-screen joystick.
        if (PlayerPrefs.GetInt("czygyro") == 0)
            czygyro = false;
        else
            czygyro = true;

        // Gyro hides joypole; otherwise its state from the scene stays.
        if (czygyro == true)
            joypole.SetActive(false);

        
        // Vibration and blood need exactly 1; a missing key reads 0, so they default off.
        if (PlayerPrefs.GetInt("czyvibra") == 1)
            czywibra = true;
        else
            czywibra = false;

        if (PlayerPrefs.GetInt("czykrew") == 1)
            czykrew = true;
        else
            czykrew = false;
         
        

        // Shows only the chosen crosshair; any value outside 1 to 6 leaves the scene's own setup.
        int rodzaj = PlayerPrefs.GetInt("celownik");

        // For example, a saved 3 shows celownik3 and hides the other five.
        if (rodzaj == 1)
        {
            celownik1.SetActive(true);
            celownik2.SetActive(false);
            celownik3.SetActive(false);
            celownik4.SetActive(false);
            celownik5.SetActive(false);
            celownik6.SetActive(false);
        }
        else if (rodzaj == 2)
        {
            celownik1.SetActive(false);
            celownik2.SetActive(true);
            celownik3.SetActive(false);
            celownik4.SetActive(false);
            celownik5.SetActive(false);
            celownik6.SetActive(false);
        }
        else if (rodzaj == 3)
        {
            celownik1.SetActive(false);
            celownik2.SetActive(false);
            celownik3.SetActive(true);
            celownik4.SetActive(false);
            celownik5.SetActive(false);
            celownik6.SetActive(false);
        }
        else if (rodzaj == 4)
        {
            celownik1.SetActive(false);
            celownik2.SetActive(false);
            celownik3.SetActive(false);
            celownik4.SetActive(true);
            celownik5.SetActive(false);
            celownik6.SetActive(false);
        }
        else if (rodzaj == 5)
        {
            celownik1.SetActive(false);
            celownik2.SetActive(false);
            celownik3.SetActive(false);
            celownik4.SetActive(false);
            celownik5.SetActive(true);
            celownik6.SetActive(false);
        }
        else if (rodzaj == 6)
        {
            celownik1.SetActive(false);
            celownik2.SetActive(false);
            celownik3.SetActive(false);
            celownik4.SetActive(false);
            celownik5.SetActive(false);
            celownik6.SetActive(true);
        }


        // Sizes 1 to 10 map to scale 0.6 to 1.5 in steps of 0.1 (size 5 is 1); z is kept, and
        // other values keep the current scale.
        int rozmiar = PlayerPrefs.GetInt("celownikz");

        // Only x and y are set, each through a read, change and write-back of the whole vector.
        Vector3 skala;

        if (rozmiar == 1)
        {
            skala = celownik.transform.localScale;
            skala.x = 0.6f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 0.6f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 2)
        {
            skala = celownik.transform.localScale;
            skala.x = 0.7f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 0.7f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 3)
        {
            skala = celownik.transform.localScale;
            skala.x = 0.8f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 0.8f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 4)
        {
            skala = celownik.transform.localScale;
            skala.x = 0.9f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 0.9f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 5)
        {
            skala = celownik.transform.localScale;
            skala.x = 1;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 1;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 6)
        {
            skala = celownik.transform.localScale;
            skala.x = 1.1f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 1.1f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 7)
        {
            skala = celownik.transform.localScale;
            skala.x = 1.2f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 1.2f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 8)
        {
            skala = celownik.transform.localScale;
            skala.x = 1.3f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 1.3f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 9)
        {
            skala = celownik.transform.localScale;
            skala.x = 1.4f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 1.4f;
            celownik.transform.localScale = skala;
        }
        else if (rozmiar == 10)
        {
            skala = celownik.transform.localScale;
            skala.x = 1.5f;
            celownik.transform.localScale = skala;

            skala = celownik.transform.localScale;
            skala.y = 1.5f;
            celownik.transform.localScale = skala;
        }
    }
    /// <summary>
    /// Raises music volume by 0.001 every 0.1 s up to the setting times 0.02; setting 50 gives 1.0
    /// after about 100 s. A setting of 0 skips it, and leaving the game stops it.
    /// </summary>
    public IEnumerator fadein()
    {
        // One second passes before the volume starts to rise.
        yield return new WaitForSeconds(1);

        if (PlayerPrefs.GetInt("audio_tlo") > 0)
            while (tlo.volume < PlayerPrefs.GetInt("audio_tlo") * 0.02f)
            {
                // The rise starts from the source's current volume; if that is already at or above
                // the target, nothing changes.
                tlo.volume += 0.001f;
                yield return new WaitForSeconds(0.1f);
                // Checked after each 0.1 s wait, so leaving stops the rise within one step.
                if (gra_koniec_menu.wychodzi == true)
                {
                    break;
                }
            }


    }
    /// <summary>
    /// Once a second, heartbeat plays under 60 health and breathing under 33, both stopped while
    /// uderzyl is set; the loop runs about 500050 seconds.
    /// </summary>
    public IEnumerator waliserce()
    {
        // Three seconds pass before the first health check.
        yield return new WaitForSeconds(3);

        int i = 0;
        // i counts one per second, so the cap is about 500050 seconds.
        while (i < 500050)
        {
            if (generator.zycie < 60 && uderzyl == false)
            {
                if (sercewali == false)
                {
                    sercewali = true;
                    sercebaza.Play();
                }

                zyciowa = generator.zycie;

                // At health 30 volume is (100-50)/100 = 0.5 and pitch (300-75)/100 = 2.25; lower
                // health is louder and faster.
                sercebaza.volume = ((100 - (zyciowa * 1.667f)) / 100);
                // At health 0 pitch is 3.0 and volume 1.0; near 60 volume falls to about 0.
                sercebaza.pitch = ((300 - (zyciowa * 2.5f)) / 100);
            }
            // The reverse of the start test, so in any second the heartbeat is either driven or
            // stopped.
            if (generator.zycie >= 60 || uderzyl == true)
                if (sercewali == true)
                {
                    sercewali = false;
                    sercebaza.Stop();
                }

            // Breathing uses its own lower band, so below 33 both sounds play together.
            if (generator.zycie < 33 && uderzyl == false)
            {
                if (szybkodycha == false)
                {
                    szybkodycha = true;
                    oddechbaza.Play();
                }

                zyciowa = generator.zycie;

                // At health 10 breathing volume is (100-30)/100 = 0.7; at 33 it is about 0.
                oddechbaza.volume = ((100 - (zyciowa * 3)) / 100);
            }
            // Like the heartbeat, breathing stops once health reaches 33 or uderzyl turns true.
            if (generator.zycie >= 33 || uderzyl == true)
                if (szybkodycha == true)
                {
                    szybkodycha = false;
                    oddechbaza.Stop();
                }

            // The wait comes at the end, so the first check runs right after the 3 s delay.
            yield return new WaitForSeconds(1);
            i++;
        }
    }
}
