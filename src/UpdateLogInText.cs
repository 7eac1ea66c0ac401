/*
 * Mirrors Unity log messages into a UI Text while enabled, subscribing in OnEnable and
 * unsubscribing in OnDisable. Each message appends one line, then trimming keeps only the newest
 * 5000 characters.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateLogInText : MonoBehaviour
{
	public Text textBox;
	public string output = string.Empty;
	public string stack = string.Empty;

	bool logging = true;

	void Start ()
	{
	}

	void Update ()
	{
	}
	void OnEnable ()
	{
		Application.logMessageReceived += HandleLog;
	}

	void OnDisable ()
	{
		Application.logMessageReceived -= HandleLog;
	}

	void HandleLog (string logString, string stackTrace, LogType type)
	{
		if (!logging)
			return;
		output = logString;
		stack = stackTrace;
		textBox.text += output + "\n";
        SendMessage("clearFromTop");
	}


    void clearFromTop()
    {
        if (textBox.text.Length > 5000)
        {
            // For example, a length of 5200 removes the first 200 characters, dropping the oldest
            // lines.
            int toRemove = textBox.text.Length - 5000;
            textBox.text = textBox.text.Remove(0, toRemove);
        }
    }

	public void clearAllLog ()
	{
		textBox.text = string.Empty;
	}

	public void PauseLog (Text txt)
	{
		// The label shows the action the next press will perform.
		logging = !logging;
		if (logging)
			txt.text = "Pause";
		else
			txt.text = "Resume";
				
	}

	public void ResumeLog ()
	{
		logging = true;
	}



	public void HideLogger ()
	{
		textBox.gameObject.SetActive (false);
	}

	public void ShowLogger ()
	{
		textBox.gameObject.SetActive (true);
	}


	public void LogSomehtig (string log)
	{
		// The message comes back through HandleLog, so it appears only while logging is on.
		Debug.Log (log);
	}
}
