// Plays the engine's part: builds the scene from the game's scripts, then hands them one UI event a line.
using System;
using UnityEngine;
using UnityEngine.UI;

// AddComponent runs the logger's OnEnable and Start straight away, so they run before textBox is
// assigned on the next line.
var log = new GameObject("log").AddComponent<UpdateLogInText>();
log.textBox = new GameObject("textBox").AddComponent<Text>();
var events = new GameObject("events").AddComponent<EventGenerator>();
// Dropdown is a plain class rather than a component, so it is created with new instead of
// AddComponent.
events.dd = new Dropdown();
var enemy = new GameObject("enemy").AddComponent<EnemyName>();
var pauseLabel = new GameObject("pauseButton").AddComponent<Text>();
var game = GameManager.instance;
Debug.Log("Launch count: " + game.GameCounter);

string line;
while ((line = Console.ReadLine()) != null)
{
	// A split count of 2 keeps everything after the first space as one argument, so "log a b"
	// gives the command "log" and the argument "a b". An empty line matches no case.
	var words = line.Split(' ', 2);
	var arg = words.Length > 1 ? words[1] : "";
	switch (words[0])
	{
		// A non-numeric argument makes int.Parse throw, which ends the program.
		case "event": events.dd.value = int.Parse(arg); events.SelectedCurrentValue(); break;
		case "rate": game.Rateus(); break;
		case "level": game.LevelCompleted(); Debug.Log("Level: " + game.LevelNumber); break;
		// Only the component's own name changes here, and the GameObject keeps "enemy", so the two
		// printed names differ.
		case "enemy": enemy.name = arg; Debug.Log("GameObject " + enemy.gameObject.name + ", enemy " + enemy.name); break;
		case "pause": log.PauseLog(pauseLabel); Debug.Log("Pause button: " + pauseLabel.text); break;
		case "resume": log.ResumeLog(); break;
		case "clear": log.clearAllLog(); break;
		case "hide": log.HideLogger(); break;
		case "show": log.ShowLogger(); break;
		case "log": log.LogSomehtig(arg); break;
	}
}
// This runs once input ends and prints the captured text only while the box's object is active.
Console.WriteLine(log.textBox.gameObject.activeSelf ? "Log box:\n" + log.textBox.text : "Log box hidden");
