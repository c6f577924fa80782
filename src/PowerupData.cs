/// <summary>
/// Describes a powerup by its ePowerup type, a duration, a title and a flag marking it instant.
/// </summary>
public struct PowerupData {
	public ePowerup pType;
	public float pDuration;
	public string pTitle;
	public bool pInstant;

	public PowerupData( ePowerup type, float duration, string title, bool instant ){
		pType = type;
		pDuration = duration;
		pTitle = title;
		pInstant = instant;
	}
}
