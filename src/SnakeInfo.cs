/// <summary>
/// Bundles one snake's name, type, category, road theme and sound clip. getSnakeInfo and getSnakes
/// return these values, and the tests group snakes by sCategory.
/// </summary>
public struct SnakeInfo {
	public string sName;
	public eSnakeType sType;
	public eSnakeCategory sCategory;
	public eRoadTheme sTheme;
	public SoundManager.eSoundClip2D sSound;

	public SnakeInfo( string name, eSnakeType type, eSnakeCategory category, eRoadTheme theme, SoundManager.eSoundClip2D sound ){
		sName = name;
		sType = type;
		sCategory = category;
		sTheme = theme;
		sSound = sound;
	}
}
