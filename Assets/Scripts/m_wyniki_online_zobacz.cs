/*
 * Clicking this object opens the social platform's leaderboard screen.
 */
using UnityEngine;

public class m_wyniki_online_zobacz : MonoBehaviour {

	void Start () {
	
	}
	
	void OnMouseDown () {
		Social.ShowLeaderboardUI();
	}
}
