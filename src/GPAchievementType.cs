/*
 * Achievement kinds: standard (0) or incremental (1), with explicit numeric values.
 */
using UnityEngine;

public enum GPAchievementType {

	TYPE_STANDARD 		= 0,
	TYPE_INCREMENTAL 	= 1,
}
