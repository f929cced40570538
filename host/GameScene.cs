// Scene 3 (GameScene): just the objects its scripts look up or bind.
using UnityEngine;

public static class GameScene
{
	public static void Build() { }
}
