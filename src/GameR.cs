/// <summary>
/// Game state is kept in GameR's static field, and MENU is its only value.
/// </summary>
public enum GameState { MENU }

public class GameR
{
	public static GameState gameState;
}
