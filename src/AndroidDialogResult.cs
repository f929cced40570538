/*
 * Outcomes a native dialog can report, from yes/no answers to rated, remind, declined and closed.
 */
using UnityEngine;

public enum AndroidDialogResult {
	
	YES			= 0,
	NO			= 1,
	RATED		= 2,
	REMIND		= 3,
	DECLINED	= 4,
	CLOSED		= 5,

}
