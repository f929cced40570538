/*
 * Holds tag strings as compile-time constants so code can compare tags against one shared
 * spelling. Each value must match a tag defined in the project's tag settings.
 */
using UnityEngine;

public class Tags {


	/// <summary>
	/// SAFE_POINT's value differs from its name, so code comparing tags with it matches
	/// "JumpPoint".
	/// </summary>
	public const string  SAFE_POINT 		= "JumpPoint";	

	public const string UNSAFE_POINT 		= "UnsafePoint";

	public const string DeadZone_Back      ="BackDeadZone";

	public const string CHECKPOINT          = "CheckPoint";

	public const string CATCHER 	 		= "Catcher" ;

	public const string PLAYER 				= "Player";

	public const string JUMPROCK            ="JumpRocks";

	public const string CHECKPOINTROCK      ="CheckpointRock";

	public const string SnakeRock      ="SnakeRock";

	public const string wallRock = "wallRock";

	public const string axe = "axe";
	
	public const string fireRock      ="FireRock";

	public const  string FireBurned = "FireBurned";
	
	public const string ObastacleHit = "ObastacleHit";

	public const string SpillRock = "SpillRock";

	public const string gems="gems";

	public const string Scorpion="Scorpion";
	
}
