using UnityEngine;

/// <summary>
/// Game-wide events and flags. Setting isGameOver raises GameOver once, which shows the level-failed
/// panel; both flags start false in each game scene.
/// </summary>
public class GameManager : MonoBehaviour {

	public delegate void ControlsChanged(bool shouldOn);
	public delegate void PauseChanged(bool onPaused);
	public delegate void GameEnded();

	public static event ControlsChanged SetControls;
	public static event PauseChanged Pause;
	public static event GameEnded GameOver;

	static bool gameOver;
	public static bool isPaused;

	public static bool isGameOver {
		get { return gameOver; }
		set {
			bool raise = value && !gameOver;
			gameOver = value;
			if (raise && GameOver != null) {
				GameOver();
			}
		}
	}

	void Awake () {
		gameOver = false;
		isPaused = false;
	}
}
