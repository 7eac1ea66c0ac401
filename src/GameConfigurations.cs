/// <summary>
/// Fixed game settings, with one level unlocked when play starts.
/// </summary>
public static class GameConfigurations
{
	public const int UnlockedLevelsAtStart = 1;
}
