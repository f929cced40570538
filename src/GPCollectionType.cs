/*
 * Leaderboard collection scope: global (0) or friends (1), with explicit values.
 */
using UnityEngine;

public enum GPCollectionType {
	
	GLOBAL		= 0,// GPCollectionsType.GLOBAL;
	FRIENDS		= 1,// GPCollectionsType.FRIENDS;
}
