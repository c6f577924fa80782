/// <summary>
/// Holds shared enums; eLocStrings supplies the keys getSnakeGoodMeterText returns, with INVALID
/// when no milestone matches.
/// </summary>
public static class Constants {

	public enum eGraphicsQuality {
		High
	}

	public enum eLocStrings {
		INVALID,
		SNAKE_LENGTH_1,
		SNAKE_LENGTH_2,
		SNAKE_LENGTH_3,
		SNAKE_LENGTH_4,
		SNAKE_LENGTH_5
	}

	public enum eGalnoDexGames {
		HTRP
	}
}
