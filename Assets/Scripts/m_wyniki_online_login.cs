/*
 * Runs the sign-in button of the online scores menu through the social platform. Start activates
 * Google Play Games as the social platform, and two seconds later it shows the logged-in buttons
 * if the zalogowany preference is 1. A click hides the login button, shows a wait indicator and
 * starts authentication. The callback records success in zalogowany and runs pokaok, or runs
 * pokablad on failure. Each menu item is a pair of objects, one named plainly and one with a
 * trailing c, and the two are switched together.
 */
using UnityEngine;
using System.Collections;

public class m_wyniki_online_login : MonoBehaviour {

	/// <summary>
	/// This scratch reference is reused by every lookup. GameObject.Find returns null for missing
	/// or inactive objects, so menu items must be hidden by turning off their renderer and
	/// collider, never by deactivating them.
	/// </summary>
	GameObject x;
	
	void Start () {
		GooglePlayGames.PlayGamesPlatform.Activate();
		StartCoroutine (zalogowany ());
	}
	
	
	void OnMouseDown () {
		x = GameObject.Find ("m_wyniki_online_wait");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_waitc");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_login");
		x.renderer.enabled = false;
		// With the collider off, further OnMouseDown clicks cannot start a second authentication
		// while one is pending.
		x.collider.enabled = false;
		x = GameObject.Find ("m_wyniki_online_loginc");
		x.renderer.enabled = false;
		
		Social.localUser.Authenticate((bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("zalogowany", 1);
					StartCoroutine (pokaok ());
				} else {
					StartCoroutine (pokablad ());
				}
			});
	}
	
	IEnumerator pokablad () {
		x = GameObject.Find ("m_wyniki_online_wait");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_waitc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_error");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_errorc");
		x.renderer.enabled = true;
		// The error stays up for three seconds, and then the login button and its collider come
		// back for another try.
		yield return new WaitForSeconds (3);
		x = GameObject.Find ("m_wyniki_online_error");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_errorc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_login");
		x.renderer.enabled = true;
		x.collider.enabled = true;
		x = GameObject.Find ("m_wyniki_online_loginc");
		x.renderer.enabled = true;
	}
	
	IEnumerator pokaok () {
		x = GameObject.Find ("m_wyniki_online_wait");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_waitc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_ok");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_okc");
		x.renderer.enabled = true;
		// The ok mark shows for one second before the zobacz, send and logout buttons and their
		// colliders are enabled.
		yield return new WaitForSeconds (1);
		x = GameObject.Find ("m_wyniki_online_ok");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_okc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_zobacz");
		x.renderer.enabled = true;
		x.collider.enabled = true;
		x = GameObject.Find ("m_wyniki_online_zobaczc");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_send");
		x.renderer.enabled = true;
		x.collider.enabled = true;
		x = GameObject.Find ("m_wyniki_online_sendc");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_logout");
		x.renderer.enabled = true;
		x.collider.enabled = true;
		x = GameObject.Find ("m_wyniki_online_logoutc");
		x.renderer.enabled = true;
	}
	
	IEnumerator zalogowany () {
		yield return new WaitForSeconds (2);
		// The check runs once, two seconds after Start, and reads only the stored flag, not the
		// platform's current sign-in state.
		if (PlayerPrefs.GetInt ("zalogowany") == 1) {
			x = GameObject.Find ("m_wyniki_online_login");
			x.renderer.enabled = false;
			x.collider.enabled = false;
			x = GameObject.Find ("m_wyniki_online_loginc");
			x.renderer.enabled = false;
			x = GameObject.Find ("m_wyniki_online_ok");
			x.renderer.enabled = false;
			x = GameObject.Find ("m_wyniki_online_okc");
			x.renderer.enabled = false;
			x = GameObject.Find ("m_wyniki_online_zobacz");
			x.renderer.enabled = true;
			x.collider.enabled = true;
			x = GameObject.Find ("m_wyniki_online_zobaczc");
			x.renderer.enabled = true;
			x = GameObject.Find ("m_wyniki_online_send");
			x.renderer.enabled = true;
			x.collider.enabled = true;
			x = GameObject.Find ("m_wyniki_online_sendc");
			x.renderer.enabled = true;
			x = GameObject.Find ("m_wyniki_online_logout");
			x.renderer.enabled = true;
			x.collider.enabled = true;
			x = GameObject.Find ("m_wyniki_online_logoutc");
			x.renderer.enabled = true;
		}
	}
}
