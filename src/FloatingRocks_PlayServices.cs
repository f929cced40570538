using UnityEngine;

/// <summary>
/// Play Games: signs in when it starts and sends scores to the game's leaderboard.
/// </summary>
public class FloatingRocks_PlayServices : MonoBehaviour {

	public const string LEADERBOARD_ID = "gems";

	public static FloatingRocks_PlayServices instance;

	void Awake () {
		instance = this;
	}

	void Start () {
		if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
			GooglePlayConnection.instance.Connect ();
		}
	}

	public void submitScore (int score) {
		GooglePlayManager.instance.SubmitScore (LEADERBOARD_ID, score);
	}
}
