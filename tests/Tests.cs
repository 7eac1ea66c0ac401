/*
 * xUnit tests that build objects through AddComponent and check how the game manager finds or
 * creates its single instance, counts launches, saves prefs and advances levels. They also check
 * how the log box captures, trims, pauses, hides and stops. The scene list, the manager's static
 * field and PlayerPrefs are static and live on between tests. The manager tests therefore reset
 * the scene first, and each prefs test saves a known value before reading PlayerPrefs.txt.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests that share the stand-in's static scene and PlayerPrefs run one at a time.
public class Tests
{
	static void ClearScene()
	{
		Object.scene.Clear();
		// Reflection nulls GameManager's private static _instance, so lookups start with no
		// manager held there.
		typeof(GameManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	static UpdateLogInText Logger()
	{
		var log = new GameObject("log").AddComponent<UpdateLogInText>();
		// The box is attached only after AddComponent has already run the logger's OnEnable and
		// Start.
		log.textBox = new GameObject("box").AddComponent<Text>();
		return log;
	}

	[Fact]
	public void InstanceReusesTheScenesManagerElseCreatesOne()
	{
		ClearScene();
		var placed = new GameObject("scene").AddComponent<GameManager>();
		Assert.Same(placed, GameManager.instance);

		ClearScene();
		// With the scene cleared, no manager exists until instance is read.
		Assert.False(GameManager.isActive);
		var made = GameManager.instance;
		Assert.Equal("_gamemanager", made.gameObject.name);
		Assert.True(GameManager.isActive);
		Assert.Same(made, GameManager.instance);
	}

	[Fact]
	public void StartCountsTheLaunchAndSavesAtOnce()
	{
		PlayerPrefs.SetInt("gamecountkey", 5);
		PlayerPrefs.Save();
		// The saved count of 5 plus this launch gives 6. The file shows 6 with no Save call after
		// Start, so Start saves by itself.
		Assert.Equal(6, new GameObject("g").AddComponent<GameManager>().GameCounter);
		Assert.Contains("gamecountkey\t6", File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void RateusSavesTrue()
	{
		PlayerPrefs.SetString("Rateuskey", "no");
		PlayerPrefs.Save();
		new GameObject("g").AddComponent<GameManager>().Rateus();
		Assert.Contains("Rateuskey\ttrue", File.ReadAllLines("PlayerPrefs.txt"));
	}

	[Fact]
	public void LevelCompletedAdvancesLevelNumber()
	{
		var game = new GameObject("g").AddComponent<GameManager>();
		game.LevelCompleted();
		Assert.Equal(2, game.LevelNumber);
	}

	[Fact]
	public void DropdownSendsTheEventAtItsIndex()
	{
		var log = Logger();
		var events = new GameObject("events").AddComponent<EventGenerator>();
		events.dd = new Dropdown { value = 1 };
		events.SelectedCurrentValue();
		// The GameOver event reaches the box through Debug.Log's logMessageReceived and ends with
		// a newline.
		Assert.Equal("Analytics event: GameOver\n", log.textBox.text);
	}

	[Fact]
	public void LogBoxAppendsEachMessageAndKeepsTheNewest5000Characters()
	{
		var log = Logger();
		log.LogSomehtig("old");
		Assert.Equal("old\n", log.textBox.text);
		log.LogSomehtig(new string('x', 5000));
		// "old\n" plus 5000 x's and a newline is 5005 characters. Keeping the newest 5000 drops
		// "old\n" and one x.
		Assert.Equal(new string('x', 4999) + "\n", log.textBox.text);
		log.clearAllLog();
		Assert.Empty(log.textBox.text);
	}

	[Fact]
	public void PauseAndResumeStopAndRestartCapture()
	{
		var log = Logger();
		var label = new GameObject("button").AddComponent<Text>();
		log.PauseLog(label);
		log.LogSomehtig("lost");
		Assert.Equal("Resume", label.text);
		// Nothing was captured while paused, so the text was never assigned and is still null.
		Assert.Null(log.textBox.text);
		// A second PauseLog toggles back: the label reads Pause again and capture resumes, and
		// ResumeLog keeps it running.
		log.PauseLog(label);
		log.LogSomehtig("kept");
		Assert.Equal("Pause", label.text);
		log.ResumeLog();
		log.LogSomehtig("still");
		Assert.Equal("kept\nstill\n", log.textBox.text);
	}

	[Fact]
	public void HiddenBoxStillCapturesAndADisabledLoggerReceivesNothing()
	{
		var log = Logger();
		log.HideLogger();
		Assert.False(log.textBox.gameObject.activeSelf);
		log.LogSomehtig("hidden");
		log.ShowLogger();
		Assert.True(log.textBox.gameObject.activeSelf);
		// Deactivating the logger's object sends OnDisable, after which the next Debug.Log no
		// longer reaches the box.
		log.gameObject.SetActive(false);
		Debug.Log("after disable");
		Assert.Equal("hidden\n", log.textBox.text);
	}

	[Fact]
	public void EnemyNameStaysApartFromTheGameObjectsName()
	{
		var enemy = new GameObject("enemy").AddComponent<EnemyName>();
		enemy.name = "Orc";
		Assert.Equal("enemy", enemy.gameObject.name);
	}
}
