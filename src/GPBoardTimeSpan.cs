/*
 * Leaderboard time spans, listed in reverse value order: ALL_TIME is 2 and TODAY 0.
 */
using UnityEngine;

public enum GPBoardTimeSpan {
	
	ALL_TIME	= 2,// GPBoardsTimeSpan.ALL_TIME;
	WEEK        = 1,// GPBoardsTimeSpan.WEEK;
	TODAY		= 0,// GPBoardsTimeSpan.TODAY;
}
