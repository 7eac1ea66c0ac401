// Plain stand-in for the analytics service's client, which can't be had here: it logs each event
// it is sent.
using UnityEngine;

public class GoogleAnalytics
{
	public static GoogleAnalytics instance = new GoogleAnalytics();

	public void SendEvent(GameAnalytics_Events e)
	{
		Debug.Log("Analytics event: " + e);
	}
}
