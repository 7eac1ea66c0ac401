/// <summary>
/// How a game ended: not yet, won, or lost.
/// </summary>
public enum GameOverState
{
	None,
	Won,
	Lost
}
