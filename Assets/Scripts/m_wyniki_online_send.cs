/*
 * Uploads three locally stored totals to their leaderboards on a click. OnMouseDown hides the
 * zobacz, send and logout buttons, then reports pkt_total, kills_kills and total from PlayerPrefs.
 * Each report's callback starts its own pokaok or pokablad coroutine, and both coroutines end by
 * showing the buttons again.
 */
using UnityEngine;
using System.Collections;

public class m_wyniki_online_send : MonoBehaviour {

	GameObject x;
	
	void OnMouseDown () {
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
		
		// A missing preference key reads as 0, so 0 is reported for it. The three reports are
		// started back to back, not chained, and their callbacks may arrive in any order.
		Social.ReportScore(PlayerPrefs.GetInt ("pkt_total"), "LEADERBOARD_ID_BEST_POINTS", 
		                   (bool success) => {
			if (success) {
				// Three callbacks can leave up to three feedback coroutines running at once, all
				// writing the shared field x. The buttons reappear as soon as the first of them
				// finishes, even while other reports are pending.
				StartCoroutine (pokaok());
			} else {
				StartCoroutine (pokablad());
			}
		});
		Social.ReportScore(PlayerPrefs.GetInt ("kills_kills"), "LEADERBOARD_ID_KILLS", 
		                   (bool success) => {
			if (success) {
				StartCoroutine (pokaok());
			} else {
				StartCoroutine (pokablad());
			}
		});
		Social.ReportScore(PlayerPrefs.GetInt ("total"), "LEADERBOARD_ID_GAMES", 
		                   (bool success) => {
			if (success) {
				StartCoroutine (pokaok());
			} else {
				StartCoroutine (pokablad());
			}
		});
	}
	
	/// <summary>
	/// Unlike pokaok, this does not hide the buttons itself and relies on OnMouseDown having hidden
	/// them. The error shows for three seconds before they are restored.
	/// </summary>
	IEnumerator pokablad () {
		x = GameObject.Find ("m_wyniki_online_error");
		x.renderer.enabled = true;
		x = GameObject.Find ("m_wyniki_online_errorc");
		x.renderer.enabled = true;
		yield return new WaitForSeconds (3);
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
		x = GameObject.Find ("m_wyniki_online_error");
		x.renderer.enabled = false;
		x = GameObject.Find ("m_wyniki_online_errorc");
		x.renderer.enabled = false;
	}
	
	/// <summary>
	/// Hiding the buttons here also covers the case where an earlier coroutine has already shown
	/// them again. The ok mark then shows for one second before they return.
	/// </summary>
	IEnumerator pokaok () {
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
}
