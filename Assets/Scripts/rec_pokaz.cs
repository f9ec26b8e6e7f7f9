/*
 * A click on this object opens the social platform's leaderboard screen.
 */
using UnityEngine;

public class rec_pokaz : MonoBehaviour {

	void Start () {
	
	}
	
	void OnMouseDown () {
		Social.ShowLeaderboardUI();
	}
}
