/*
 * Records itself as instance on Awake and opens the leaderboard view.
 */
using UnityEngine;

public class LeaderBoardControll : MonoBehaviour {

	public static LeaderBoardControll instance;

	void Awake () {
		instance = this;
	}

	public void viewLeaderBorad(){
		Social.ShowLeaderboardUI ();
	}
}
