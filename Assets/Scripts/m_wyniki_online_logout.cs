/*
 * Signs the player out on a click. It clears zalogowany, signs out of Google Play Games and hides
 * the logged-in buttons. It then shows the ok mark for one second and brings the login button
 * back.
 */
using UnityEngine;
using System.Collections;

public class m_wyniki_online_logout : MonoBehaviour {

	GameObject x;
	
	void OnMouseDown () {
		StartCoroutine (pokaok ());
	}
	
	IEnumerator pokaok () {
		// The cast below throws unless Social.Active is the Play Games platform, which
		// m_wyniki_online_login's Start sets up through Activate.
		PlayerPrefs.SetInt ("zalogowany", 0);
		((GooglePlayGames.PlayGamesPlatform) Social.Active).SignOut();
		
		x = GameObject.Find ("m_wyniki_online_zobacz");
		x.renderer.enabled = false;
		x.collider.enabled = false;
		x = GameObject.Find ("m_wyniki_online_zobaczc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_send");
		x.renderer.enabled = false;
		x.collider.enabled = false;
		x = GameObject.Find ("m_wyniki_online_sendc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_logout");
		x.renderer.enabled = false;
		x.collider.enabled = false;
		x = GameObject.Find ("m_wyniki_online_logoutc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_ok");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_okc");
		x.renderer.enabled = true;
		// The login collider is switched back on only after this pause.
		yield return new WaitForSeconds (1);
		x = GameObject.Find ("m_wyniki_online_ok");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_okc");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_login");
		x.renderer.enabled = true;
		x.collider.enabled = true;
		x = GameObject.Find ("m_wyniki_online_loginc");
		x.renderer.enabled = true;
	}
}
