/// <summary>
/// Analytics events, picked by dropdown index, so index 1 sends GameOver.
/// </summary>
public enum GameAnalytics_Events
{
	LevelCompleted,
	GameOver,
	Rateus
}
