// Stand-in for the Android plug-in's Google Analytics service: the analytics server can't be had
// here, so each hit is written to the player log.
using UnityEngine;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking()
	{
		Debug.Log("Analytics: start tracking");
	}

	public void SendView(string screen)
	{
		Debug.Log("Analytics: view " + screen);
	}

	public void SendEvent(string category, string action, string label)
	{
		Debug.Log("Analytics: event " + category + " / " + action + " / " + label);
	}
}
