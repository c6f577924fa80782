/*
 * Checks the road segment lists from getRoadPatternsByDist. A run start opens with StartRoad and,
 * when asked, four tutorials before easy segments. Later calls follow a fixed difficulty loop, and
 * the hard pool is drawn without repeats between refills. Results depend on the pool and preset
 * state earlier calls left behind.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// GameBalance keeps its pattern pools in static fields: every test that draws road segments stays in this class.
public class RoadPatternTests {

	/// <summary>
	/// Expected difficulty of the ten segments a call at 240 returns: Med at indices 3, 6 and 9,
	/// Hard at the other seven.
	/// </summary>
	private static readonly eRoadPatternDiff[] HARD_LOOP = new eRoadPatternDiff[ 10 ] {
		eRoadPatternDiff.Hard, eRoadPatternDiff.Hard, eRoadPatternDiff.Hard, eRoadPatternDiff.Med, eRoadPatternDiff.Hard,
		eRoadPatternDiff.Hard, eRoadPatternDiff.Med, eRoadPatternDiff.Hard, eRoadPatternDiff.Hard, eRoadPatternDiff.Med
	};

	/// <summary>
	/// Classifies by enum order: values from HardRoad_1 up count as Hard, values from MedRoad_1 up
	/// as Med, and the rest, StartRoad and tutorials included, as Easy.
	/// </summary>
	private static eRoadPatternDiff diffOf( eRoadPatternType p ) {
		return p >= eRoadPatternType.HardRoad_1 ? eRoadPatternDiff.Hard : p >= eRoadPatternType.MedRoad_1 ? eRoadPatternDiff.Med : eRoadPatternDiff.Easy;
	}

	[Fact]
	public void NewRunStartsWithStartRoadAndTutorialThenAnEasySegment( ) {
		List< eRoadPatternType > withTutorial = GameBalance.getRoadPatternsByDist( 0.0f, new Road( ), true );
		Assert.Equal( new[] { eRoadPatternType.StartRoad, eRoadPatternType.Tutorial_1, eRoadPatternType.Tutorial_2, eRoadPatternType.Tutorial_3, eRoadPatternType.Tutorial_4 }, withTutorial.Take( 5 ) );
		// Fifteen entries: StartRoad, four tutorials and ten road segments.
		Assert.Equal( 15, withTutorial.Count );
		Assert.InRange( withTutorial[ 5 ], eRoadPatternType.EasyRoad_1, eRoadPatternType.EasyRoad_6 );

		// A negative distance is also treated as a run start, giving StartRoad plus ten segments
		// without the tutorials.
		List< eRoadPatternType > plain = GameBalance.getRoadPatternsByDist( -10.0f, new Road( ) );
		Assert.Equal( 11, plain.Count );
		Assert.Equal( eRoadPatternType.StartRoad, plain[ 0 ] );
		Assert.InRange( plain[ 1 ], eRoadPatternType.EasyRoad_1, eRoadPatternType.EasyRoad_6 );
	}

	[Fact]
	public void HardLoopGivesMediumAtEveryThirdSegmentAndHardOtherwise( ) {
		List< eRoadPatternType > road = GameBalance.getRoadPatternsByDist( 240.0f, new Road( ) );
		Assert.Equal( HARD_LOOP, road.Select( diffOf ) );
	}

	[Fact]
	public void CallAt200GivesTwoPresetSegmentsThenTheHardLoop( ) {
		// Starts a run at distance 0 first, so the call at 200 follows a run start, when two
		// preset segments lead its list.
		GameBalance.getRoadPatternsByDist( 0.0f, new Road( ) );
		List< eRoadPatternType > road = GameBalance.getRoadPatternsByDist( 200.0f, new Road( ) );
		// The 12th entry of every preset is Med, where the hard loop would give Hard.
		Assert.Equal( eRoadPatternDiff.Med, diffOf( road[ 1 ] ) );
		Assert.Equal( HARD_LOOP.Skip( 2 ), road.Skip( 2 ).Select( diffOf ) );
	}

	[Fact]
	public void PoolIsDrawnWithoutRepeatsUntilRefilled( ) {
		// Refreshing first sets up the pool state the comment below describes.
		GameBalance.refreshPatternCache( );
		List< eRoadPatternType > hard = new List< eRoadPatternType >( );
		for ( int i = 0; i < 3; i++ ) {
			// Each call at 240 yields seven Hard segments, 21 in total, which spans the first pool
			// and two full refills of six.
			hard.AddRange( GameBalance.getRoadPatternsByDist( 240.0f, new Road( ) ).Where( p => diffOf( p ) == eRoadPatternDiff.Hard ) );
		}
		// After the top-up the pool holds 5 or 6; each refill after that holds all six hard patterns.
		Assert.Contains( new[] { 5, 6 }, first => hard.Take( first ).Distinct( ).Count( ) == first
			&& hard.Skip( first ).Chunk( 6 ).All( c => c.Distinct( ).Count( ) == c.Length ) );
	}
}
