/*
 * Sends an analytics event chosen by the dropdown's selected index, cast to GameAnalytics_Events.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventGenerator : MonoBehaviour {

    public Dropdown dd;
	
   
    public void SelectedCurrentValue()
    {
        GoogleAnalytics.instance.SendEvent((GameAnalytics_Events)dd.value);
    }
}
