/*
 * Handles a tap on this object by reporting three saved totals from PlayerPrefs to Google Play
 * Games leaderboards, signing the player in first when needed. Start activates Play Games;
 * OnMouseDown either goes straight to send when the stored sign-in flag is 1, or authenticates and
 * then sends via pokaok. Every step toggles named GUIText and GUITexture objects found with
 * GameObject.Find. The coroutines show an error or confirmation message for a fixed time, then
 * restore the hidden controls.
 */
using System.Collections;
using UnityEngine;
using GooglePlayGames;

public class rec_share : MonoBehaviour
{
    /// <summary>
    /// Scratch reference reused by every method; each Find result is used right away, so no value
    /// is kept between steps.
    /// </summary>
    GameObject x;

	private void Start()
	{
		// Makes Play Games the Social platform, which the Social calls below need before any tap
		// is handled.
		PlayGamesPlatform.Activate();
	}

	void OnMouseDown(){
		// GetInt returns 0 for a missing key, so a tap does nothing only once "pokazanyshare"
		// holds a nonzero value.
		if(PlayerPrefs.GetInt("pokazanyshare")==0){
			if(PlayerPrefs.GetInt("zalogowany")==1){
				zalogowany ();
			}else{
		x=GameObject.Find("rec_zaloguj");
			if(x){
				x.guiText.enabled=false;
			}
		x=GameObject.Find("rec_zalogujc");
			if(x){
				x.guiTexture.enabled=false;
			}
		x=GameObject.Find("rec_wait");
			if(x){
				x.guiText.enabled=true;
			}
			// On failure the sign-in flag stays unset, so the next tap tries to authenticate
			// again.
			Social.localUser.Authenticate ((bool success) => {
			if(success){
						PlayerPrefs.SetInt("zalogowany",1);
					pokaok ();
			}else{
						StartCoroutine (pokablad ());
			}
		});
				}
			}
		}

	IEnumerator pokablad(){
		x=GameObject.Find("rec_wait");
		if(x){
			x.guiText.enabled=false;
		}
		x=GameObject.Find("rec_error");
		if(x){
			x.guiText.enabled=true;
		}
		yield return new WaitForSeconds (3f);
		x=GameObject.Find("rec_error");
		if(x){
			x.guiText.enabled=false;
		}
		x=GameObject.Find("rec_zaloguj");
		if(x){
			x.guiText.enabled=true;
		}
		x=GameObject.Find("rec_zalogujc");
		if(x){
			x.guiTexture.enabled=true;
		}
	}

	void pokaok(){
		x=GameObject.Find("rec_wait");
		if(x){
			x.guiText.enabled=false;
		}
		send ();
	}

	void zalogowany(){
		x=GameObject.Find("rec_zaloguj");
		if(x){
			x.guiText.enabled=false;
		}
		x=GameObject.Find("rec_zalogujc");
		if(x){
			x.guiTexture.enabled=false;
		}
		send ();
	}

	void send(){

		// The three reports are independent, and each callback starts its own coroutine, so three
		// successes run the confirmation sequence three times.
		Social.ReportScore(PlayerPrefs.GetInt("pkt_total"), "LEADERBOARD_ID_BEST_POINTS", (bool success) => {
			if(success){
				StartCoroutine (send_pokaok ());
			}else{
				StartCoroutine (send_pokablad ());
			}
		});

		Social.ReportScore(PlayerPrefs.GetInt("kills_kills"), "LEADERBOARD_ID_KILLS", (bool success) => {
			if(success){
				StartCoroutine (send_pokaok ());
			}else{
				StartCoroutine (send_pokablad ());
			}
		});

		Social.ReportScore(PlayerPrefs.GetInt("total"), "LEADERBOARD_ID_GAMES", (bool success) => {
			if(success){
				StartCoroutine (send_pokaok ());
			}else{
				StartCoroutine (send_pokablad ());
			}
		});
	}

	IEnumerator send_pokablad(){
		x=GameObject.Find("rec_pokaz");
		if(x){
			x.guiText.enabled=false;
		}
		x=GameObject.Find("rec_pokazc");
		if(x){
			x.guiTexture.enabled=false;
		}
		x=GameObject.Find("rec_send");
		if(x){
			x.guiText.enabled=false;
		}
		x=GameObject.Find("rec_sendc");
		if(x){
			x.guiTexture.enabled=false;
		}
		x=GameObject.Find("rec_error");
		if(x){
			x.guiText.enabled=true;
		}
		yield return new WaitForSeconds (3f);
		x=GameObject.Find("rec_pokaz");
		if(x){
			x.guiText.enabled=true;
		}
		x=GameObject.Find("rec_pokazc");
		if(x){
			x.guiTexture.enabled=true;
		}
		x=GameObject.Find("rec_send");
		if(x){
			x.guiText.enabled=true;
		}
		x=GameObject.Find("rec_sendc");
		if(x){
			x.guiTexture.enabled=true;
		}
		x=GameObject.Find("rec_error");
		if(x){
			x.guiText.enabled=false;
		}
	}

	IEnumerator send_pokaok(){
		x=GameObject.Find("rec_pokaz");
		if(x){
			x.guiText.enabled=false;
		}
		x=GameObject.Find("rec_pokazc");
		if(x){
			x.guiTexture.enabled=false;
		}
		x=GameObject.Find("rec_send");
		if(x){
			x.guiText.enabled=false;
		}
		x=GameObject.Find("rec_sendc");
		if(x){
			x.guiTexture.enabled=false;
		}
		x=GameObject.Find("rec_ok");
		if(x){
			x.guiText.enabled=true;
		}
		yield return new WaitForSeconds (1f);
		x=GameObject.Find("rec_ok");
		if(x){
			x.guiText.enabled=false;
		}
		// Only the "pokaz" controls come back here; the "send" controls stay hidden, unlike after
		// a failure.
		x=GameObject.Find("rec_pokaz");
		if(x){
			x.guiText.enabled=true;
		}
		x=GameObject.Find("rec_pokazc");
		if(x){
			x.guiTexture.enabled=true;
		}
		}
}
