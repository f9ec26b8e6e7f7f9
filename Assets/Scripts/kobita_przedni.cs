/*
 * Steers, slows and drives the attack of the zombiak object from its front trigger. Touching city
 * or zombie_nogi colliders draws a steering side into losuj, which OnTriggerStay reads each
 * physics step, and hides one side detector until OnTriggerExit restores it. A stop-tagged contact
 * starts animuj_atak and a loop of up to 30 damage rounds against generator.zycie. When the
 * counter reaches zero, that loop runs the death sequence and sets opcje.uderzyl, which also ends
 * the looping attack clips.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kobita_przedni : MonoBehaviour
{
	
	public GameObject zombiak;
	public GameObject wykrywaczlewy;
	public GameObject wykrywaczprawy;
	/// <summary>
	/// Steering side is 0 until the first draw, then 1 or 2 from losowanie; 1 turns by negative
	/// angles and hides wykrywaczlewy, any other value turns by positive angles and hides
	/// wykrywaczprawy.
	/// </summary>
	public byte losuj=0;
	/// <summary>
	/// Stays true for one second after a draw, so contacts in that second keep the same losuj.
	/// </summary>
	public bool  czekanie=false;
	public kobita_idzie cos;
	public GameObject zyciepasek;
	public GameObject kamera;
	public GameObject kamerabank;
	public GameObject rekazpistoletem;
	public GameObject rekazpistoletembaza;
	public GameObject joy;
	public GameObject joyobszar;
	
	
	public AudioClip smierc1_audio;
	public AudioClip smierc2_audio;
	public AudioClip smierc3_audio;
	
	public GameObject atak1_audio;
	public FMOD_StudioEventEmitter muz;
	
	public GameObject reklama;
	/// <summary>
	/// Set on the first stop contact, so further stop contacts start no second damage loop while it
	/// stays true.
	/// </summary>
	public bool napieprza=false;
	
	public GameObject przyciski;
	
	public GameObject krewL1;
	public GameObject krewL2;
	public GameObject krewL3;
	public GameObject krewL4;
	public GameObject krewR1;
	public GameObject krewR2;
	public GameObject krewR3;
	public GameObject krewR4;
	
		

void  OnTriggerStay ( Collider other   )
    {
        // Only city-tagged colliders steer here. The else pairs with the inner if, so losuj 2 and
        // the initial 0 both turn by +3*speed degrees per step; speed 2 gives 6 degrees.
        if(other.gameObject.tag=="city")
        if(losuj==1)
        zombiak.transform.rotation = zombiak.transform.rotation*	Quaternion.Euler(0, -3*kobita_idzie.speed, 0);
        else	zombiak.transform.rotation = zombiak.transform.rotation*	Quaternion.Euler(0, 3*kobita_idzie.speed, 0);
    }
   
    
    
       

IEnumerator OnTriggerEnter ( Collider other   )
    {
        if(other.gameObject.tag=="city" || other.gameObject.tag=="zombie_nogi")
        {
		
        
        cos = (kobita_idzie)zombiak.GetComponent(typeof(kobita_idzie));
		cos.wlkolizje();
		// StartCoroutine runs losowanie up to its first yield at once, so losuj is already drawn
		// when the next lines read it, unless czekanie kept the previous value.
		StartCoroutine(losowanie());
		// Speed drops to a third, for example 6 to 2, which also shrinks each turn step in
		// OnTriggerStay.
		kobita_idzie.speed=generator.glownyspeed/3;
		if(losuj==1)wykrywaczlewy.SetActive (false);
		else wykrywaczprawy.SetActive (false);
		}
		
		
		
		
		if(other.gameObject.tag=="stop")
		if(!napieprza)
		{
			napieprza=true;
			if(opcje.uderzyl==true)
			{
			zombiak.animation.Play("kobita_stoi");
			muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
			muz.Stop();
			}
			cos = (kobita_idzie)zombiak.GetComponent(typeof(kobita_idzie));
			
			// zatrzym is skipped only when the jump clip is playing and opcje.uderzyl is already
			// true.
			if(!zombiak.animation.IsPlaying("kobita_skacze"))
			cos.zatrzym();
			if(!opcje.uderzyl && zombiak.animation.IsPlaying("kobita_skacze"))
			cos.zatrzym();
			wykrywaczlewy.SetActive (false);
			wykrywaczprawy.SetActive (false);
			if(zombiak.rigidbody.isKinematic==true && generator.zycie>0)
			StartCoroutine(animuj_atak());

		
		
			
			
			// Each round waits a random 1 to 1.6 seconds, then re-checks every flag, since
			// opcje.uderzyl and gra_koniec_menu.wychodzi can change between waits.
			for (int i = 0; i < 30; i++)
			{
			yield return new	WaitForSeconds(Random.Range(1, 1.6f));
			
			if(!opcje.uderzyl && !gra_koniec_menu.wychodzi)//krew na ekranie
			{
			kamerabank.animation.Play("kamera_ciepie");
			
			if(opcje.czykrew==true)
			krewnaekranie();
			
			}
		
			
			
			if(opcje.uderzyl==true)
			if(!zombiak.animation.IsPlaying("kobita_skacze"))
			
			{
			
			zombiak.animation.Play("kobita_stoi");
			
			muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
			muz.Stop();
			
			}
		if(zombiak.rigidbody.isKinematic==true && generator.zycie>0 && !gra_koniec_menu.wychodzi)
		{
		// The integer Random.Range excludes its upper bound, so a hit takes 1 to 11. From 5, a hit
		// of 7 leaves -2, which the text shows and the block below treats as death in the same
		// round.
		generator.zycie-=Random.Range(1, 12);
		if(opcje.czywibra==true)	Handheld.Vibrate();
		zyciepasek.guiText.text=generator.zycie.ToString(); }
		
		if( generator.zycie<=0 && !gra_koniec_menu.wychodzi && !opcje.uderzyl)
		{
		PlayerPrefs.SetInt("umarl",1);
		
		reklama.SetActive(true);
		
		kamera.rigidbody.useGravity=true;
		kamera.rigidbody.isKinematic=false;
		//dzwiek smierci
		int wartosc=Random.Range(1, 4);
		
		if(wartosc==1)
		kamera.audio.PlayOneShot(smierc1_audio);
		else if(wartosc==2)
		kamera.audio.PlayOneShot(smierc2_audio);
		else if(wartosc==3)
		kamera.audio.PlayOneShot(smierc3_audio);
		// Once this is set, later rounds skip this block and the while loops in animuj_atak
		// finish.
		opcje.uderzyl=true;
		// The push is a random integer from 6000 to 24999 along zombiak's facing; the camera was
		// made dynamic just above, so the push can move it.
		kamera.rigidbody.AddForce(zombiak.transform.forward*  Random.Range(6000, 25000) );
		
		przyciski.animation.Play("przyciski_schowaj");
		
		
		// While a reload clip runs on the pistol arm, the hide clip plays on its base object
		// instead.
		if(!rekazpistoletem.animation.IsPlaying("rekazpistoletem_reload")
		&& !rekazpistoletem.animation.IsPlaying("rekazpistoletem_reload_last"))
		rekazpistoletem.animation.Play("rekazpistoletem_schowaj");
		else rekazpistoletembaza.animation.Play("rekazpistoletem_schowaj_rel");
		zombiak.animation.Play("kobita_stoi");
		
		muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
		muz.Stop();
		}
		
			}
			
			
			}
			
			
   
  
   
   
    }
   
    
    
    
IEnumerator OnTriggerExit ( Collider other   )
    {
        if(other.gameObject.tag=="city" || other.gameObject.tag=="zombie_nogi")
        {
        
        
        kobita_idzie.speed=generator.glownyspeed;
        // Full speed returns at once, but both detectors come back only one second later.
        yield return new	WaitForSeconds(1);
		wykrywaczlewy.SetActive (true);
		wykrywaczprawy.SetActive (true);
        
        }
    }
    
    
    
    
    
    
        
    
/// <summary>
/// Draws 1 or 2 into losuj at most once per second; calls during the wait leave it unchanged.
/// </summary>
IEnumerator losowanie() 
{
	if(!czekanie)
	 {
	 czekanie=true;
	 losuj=(byte)Random.Range(1, 3);
	 
	 yield return new WaitForSeconds(1);
	 czekanie=false;
	 
	 }
}





/// <summary>
/// Picks the attack from the walk clip that is playing. For kobita_chodzi and kobita_skacze it
/// repeats an attack clip until opcje.uderzyl is set, then stops the sound and plays an end clip.
/// For the kobita_idzie variants it plays one attack clip and leaves the sound running.
/// </summary>
IEnumerator animuj_atak() 
{
		if(zombiak.animation.IsPlaying("kobita_chodzi"))
		{
		
		muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
		muz.Play();
		
		// Assigning the clip makes clip.length below the attack's length, so each repeat waits one
		// full cycle plus 0.1 s.
		zombiak.animation.clip = zombiak.animation.GetClip("kobita_chodzi_atak");
		
		while(!opcje.uderzyl)
		{
		zombiak.animation.Play("kobita_chodzi_atak");
		yield return new WaitForSeconds(zombiak.animation.clip.length + 0.1f);
		}
		
		muz.Stop();
		zombiak.animation.Play("kobita_chodzi_stop");
		}		
		
		
		if(zombiak.animation.IsPlaying("kobita_idzie"))
		{
		muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
		muz.Play();
		zombiak.animation.Play("kobita_atak1");
		}
		
		if(zombiak.animation.IsPlaying("kobita_idzie2"))
		{
		muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
		muz.Play();
		zombiak.animation.Play("kobita_atak2");
		}
			
		if(zombiak.animation.IsPlaying("kobita_idzie3"))
		{
		muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
		muz.Play();
		zombiak.animation.Play("kobita_atak3");
		}
		
		if(zombiak.animation.IsPlaying("kobita_idzie4"))
		{
		muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
		muz.Play();
		zombiak.animation.Play("kobita_atak4");
		}
		
		if(zombiak.animation.IsPlaying("kobita_skacze"))
		{
		muz= (FMOD_StudioEventEmitter)atak1_audio.GetComponent(typeof(FMOD_StudioEventEmitter));
		muz.Play();
		zombiak.animation.clip = zombiak.animation.GetClip("kobita_skacze_atak");
		
		
        while(!opcje.uderzyl)
		{
		zombiak.animation.Play("kobita_skacze_atak");
		yield return new WaitForSeconds(zombiak.animation.clip.length + 0.1f);
		}
		
		muz.Stop();
		zombiak.animation.Play("kobita_stoi");

		
		}
		
	}







/// <summary>
/// Each side whose czysa flag is set gets one of its four overlays, since Random.Range(1, 5) yields
/// 1 to 4; both sides can splash in one call.
/// </summary>
public void krewnaekranie()
{


if(jest_polewej.czysa==true)
{
int los=Random.Range(1, 5);

if(los==1)
StartCoroutine(lewychlust1());
else if(los==2)
StartCoroutine(lewychlust2());
else if(los==3)
StartCoroutine(lewychlust3());
else if(los==4)
StartCoroutine(lewychlust4());
}

if(jest_poprawej.czysa==true)
{
int los2=Random.Range(1, 5);

if(los2==1)
StartCoroutine(prawychlust1());
else if(los2==2)
StartCoroutine(prawychlust2());
else if(los2==3)
StartCoroutine(prawychlust3());
else if(los2==4)
StartCoroutine(prawychlust4());

}

}



/// <summary>
/// Each of these eight coroutines plays one overlay's clip on its own object.
/// </summary>
IEnumerator lewychlust1() 
{
krewL1.animation.Play("krew1l");
yield return new WaitForSeconds(2.2f);


}


IEnumerator lewychlust2() 
{
krewL2.animation.Play("krew2l");
yield return new WaitForSeconds(2.2f);
}


IEnumerator lewychlust3() 
{
krewL3.animation.Play("krew3l");
yield return new WaitForSeconds(2.2f);
}


IEnumerator lewychlust4() 
{
krewL4.animation.Play("krew4l");
yield return new WaitForSeconds(2.2f);
}



IEnumerator prawychlust1() 
{
krewR1.animation.Play("krew1r");
yield return new WaitForSeconds(2.2f);
}


IEnumerator prawychlust2() 
{
krewR2.animation.Play("krew2r");
yield return new WaitForSeconds(2.2f);
}


IEnumerator prawychlust3() 
{
krewR3.animation.Play("krew3r");
yield return new WaitForSeconds(2.2f);
}


IEnumerator prawychlust4() 
{
krewR4.animation.Play("krew4r");
yield return new WaitForSeconds(2.2f);
}






}
