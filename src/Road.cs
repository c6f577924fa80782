/// <summary>
/// Has no members; an instance is passed to getRoadPatternsByDist with each distance.
/// </summary>
public class Road {
}
