// Stand-in for the Unity engine, which is not here: only UnityEngine.Random.Range( int, int ),
// the one engine member that GameBalance calls, drawn from System.Random.
namespace UnityEngine {
	public static class Random {
		public static int Range( int min, int max ) {
			return System.Random.Shared.Next( min, max );
		}
	}
}
