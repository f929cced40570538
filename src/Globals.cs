using UnityEngine;

/// <summary>
/// Values shared by the game's scripts: the difficulty that sets a rock's speed, whether the player
/// controls are on, and the diamonds collected.
/// </summary>
public class Globals {

	public enum Level {
		Easy, Medium, Hard
	}

	public static bool controlsOn;

	public static int diamondCount;
}
