/// <summary>
/// Declares only the eSoundClip2D enum, whose clips SnakeInfo stores per snake.
/// </summary>
public class SoundManager {

	public enum eSoundClip2D {
		fx_HISS,
		fx_Train,
		fx_TruckHorn,
		fx_Metro,
		fx_CarHorn,
		fx_Dragon,
		fx_Ovation,
		fx_PUBG
	}
}
