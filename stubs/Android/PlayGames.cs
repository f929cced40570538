// Stand-in for the Android plug-in's Play Games services: the connection (sign-in succeeds on this
// machine) and a leaderboard that keeps the best score submitted to each leaderboard id.
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	GPConnectionState current = GPConnectionState.STATE_DISCONNECTED;

	public static GPConnectionState state { get { return instance.current; } }

	public void Connect()
	{
		Debug.Log("Play Games: sign in");
		current = GPConnectionState.STATE_CONNECTED;
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public void SubmitScore(string leaderboardId, long score)
	{
		Debug.Log("Play Games: score " + score + " to " + leaderboardId);
		long old;
		if (!best.TryGetValue(leaderboardId, out old) || score > old) best[leaderboardId] = score;
	}

	/// <summary>The best score submitted to the leaderboard, or 0.</summary>
	public long GetBestScore(string leaderboardId)
	{
		long score;
		return best.TryGetValue(leaderboardId, out score) ? score : 0;
	}
}
