/*
 * Reports the same three PlayerPrefs totals as m_wyniki_online_send, but for the rec_ screen,
 * whose items are GUIText and GUITexture objects rather than renderers. Each report's callback
 * starts send_pokaok or send_pokablad. Both hide rec_pokaz, rec_send and their c objects, show a
 * status text, then restore them.
 */
using UnityEngine;
using System.Collections;

public class rec_send : MonoBehaviour {

	GameObject x;
	
	/// <summary>
	/// Nothing is hidden before reporting, so the buttons stay clickable until a callback runs, and
	/// another click sends all three scores again.
	/// </summary>
	void OnMouseDown () {
		Social.ReportScore(PlayerPrefs.GetInt ("pkt_total"), "LEADERBOARD_ID_BEST_POINTS", 
		                   (bool success) => {
			if (success) {
				StartCoroutine (send_pokaok());
			} else {
				StartCoroutine (send_pokablad());
			}
		});
		Social.ReportScore(PlayerPrefs.GetInt ("kills_kills"), "LEADERBOARD_ID_KILLS", 
		                   (bool success) => {
			if (success) {
				StartCoroutine (send_pokaok());
			} else {
				StartCoroutine (send_pokablad());
			}
		});
		Social.ReportScore(PlayerPrefs.GetInt ("total"), "LEADERBOARD_ID_GAMES", 
		                   (bool success) => {
			if (success) {
				StartCoroutine (send_pokaok());
			} else {
				StartCoroutine (send_pokablad());
			}
		});
	}
	
	IEnumerator send_pokablad () {
		// Plain-named items are switched through guiText and those ending in c through guiTexture.
		// An object lacking that component gives null here, and setting enabled on it throws.
		x = GameObject.Find ("rec_pokaz");
		x.guiText.enabled = false;
		x = GameObject.Find ("rec_pokazc");
		x.guiTexture.enabled = false;
		x = GameObject.Find ("rec_send");
		x.guiText.enabled = false;
		x = GameObject.Find ("rec_sendc");
		x.guiTexture.enabled = false;
		x = GameObject.Find ("rec_error");
		x.guiText.enabled = true;
		// The error text stays for three seconds, while the ok text in send_pokaok stays for one.
		yield return new WaitForSeconds (3);
		x = GameObject.Find ("rec_pokaz");
		x.guiText.enabled = true;
		x = GameObject.Find ("rec_pokazc");
		x.guiTexture.enabled = true;
		x = GameObject.Find ("rec_send");
		x.guiText.enabled = true;
		x = GameObject.Find ("rec_sendc");
		x.guiTexture.enabled = true;
		x = GameObject.Find ("rec_error");
		x.guiText.enabled = false;
	}
	
	IEnumerator send_pokaok () {
		x = GameObject.Find ("rec_pokaz");
		x.guiText.enabled = false;
		x = GameObject.Find ("rec_pokazc");
		x.guiTexture.enabled = false;
		x = GameObject.Find ("rec_send");
		x.guiText.enabled = false;
		x = GameObject.Find ("rec_sendc");
		x.guiTexture.enabled = false;
		x = GameObject.Find ("rec_ok");
		x.guiText.enabled = true;
		yield return new WaitForSeconds (1);
		x = GameObject.Find ("rec_ok");
		x.guiText.enabled = false;
		x = GameObject.Find ("rec_pokaz");
		x.guiText.enabled = true;
		x = GameObject.Find ("rec_pokazc");
		x.guiTexture.enabled = true;
		x = GameObject.Find ("rec_send");
		x.guiText.enabled = true;
		x = GameObject.Find ("rec_sendc");
		x.guiTexture.enabled = true;
	}
}
