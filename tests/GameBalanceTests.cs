/*
 * Checks GameBalance's table-driven rules: obstacle variants per type, object scores, the distance
 * score, snake lookup with its fallback, gambling odds, rewards for unowned snakes, length
 * milestones and music limits. Where a result is random, a test draws 100 times and compares the
 * distinct sorted values with the expected set. Such a test passes only if every possible outcome
 * turns up within those draws.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class GameBalanceTests {

	/// <summary>
	/// Gives the types of every snake from getSnakes in that category, kept in getSnakes order, so
	/// tests can build owned lists from them.
	/// </summary>
	private static List< int > snakesOf( eSnakeCategory cat ) {
		return GameBalance.getSnakes( ).Where( s => s.sCategory == cat ).Select( s => ( int )s.sType ).ToList( );
	}

	[Fact]
	public void EachObstacleTypeGivesEveryVariantOfItsOwnRowOnly( ) {
		for ( int row = 0; row < GameBalance.OBSTACLES.Length; row++ ) {
			// Obstacle types are consecutive from Obstacle_CarBlue, so row i of OBSTACLES belongs
			// to Obstacle_CarBlue plus i.
			eRoadObjectType type = eRoadObjectType.Obstacle_CarBlue + row;
			IEnumerable< int > drawn = Enumerable.Range( 0, 100 ).Select( _ => ( int )GameBalance.getRandomObstacle( type ) ).Distinct( ).Order( );
			// The drawn values are distinct and sorted, so this passes only if each row is listed
			// in ascending order without repeats.
			Assert.Equal( GameBalance.OBSTACLES[ row ], drawn );
		}
	}

	[Theory]
	[InlineData( eRoadObjectType.Coin )]
	[InlineData( eRoadObjectType.Obstacle_8 + 1 )]
	public void TypeOutsideTheObstacleEntriesGivesVariantZero( eRoadObjectType type ) {
		// Coin and the value one past Obstacle_8 both fall outside the obstacle rows and give
		// variant 0.
		Assert.Equal( 0, ( int )GameBalance.getRandomObstacle( type ) );
	}

	[Fact]
	public void ListedObjectScoresItsValueAndUnlistedScoresZero( ) {
		Assert.Equal( 15000, GameBalance.getGameObjectScoreVal( eRoadObjectType.Coin ) );
		Assert.Equal( 0, GameBalance.getGameObjectScoreVal( eRoadObjectType.Obstacle_CarBlue ) );
	}

	[Fact]
	public void DistanceScoreGrowsWithTheSquareOfHalfTheLength( ) {
		// With length 4, half is 2 and its square is 4; the expected 4000 is 1000 times that for
		// distance 100.
		Assert.Equal( 4000, GameBalance.getBasicGameScore( 100, 4 ) );
	}

	[Fact]
	public void SnakeLookupFindsTheSnakeOrFallsBack( ) {
		Assert.Equal( eSnakeType.CongaLine, GameBalance.getSnakeInfo( ( int )eSnakeType.CongaLine ).sType );
		Assert.Equal( eRoadTheme.BallRoom, GameBalance.getRoadThemeBySnake( ( int )eSnakeType.CongaLine ) );
		// An Invalid type falls back to GreenSnake, and its road theme to Forest.
		Assert.Equal( eSnakeType.GreenSnake, GameBalance.getSnakeInfo( ( int )eSnakeType.Invalid ).sType );
		Assert.Equal( eRoadTheme.Forest, GameBalance.getRoadThemeBySnake( ( int )eSnakeType.Invalid ) );
	}

	[Fact]
	public void UniqueOddsNeedPermissionAndTenRounds( ) {
		List< int > none = new List< int >( );
		// The result is { rare, unique }: with nothing owned, the rare odds are 20. The unique
		// odds are 5 at 10 rounds with the flag set, 0 at 9 rounds, and 0 when the flag is left at
		// its default.
		Assert.Equal( new[] { 20, 5 }, GameBalance.getSnakeGamblingChances( none, 10, true ) );
		Assert.Equal( new[] { 20, 0 }, GameBalance.getSnakeGamblingChances( none, 9, true ) );
		Assert.Equal( new[] { 20, 0 }, GameBalance.getSnakeGamblingChances( none, 10 ) );
	}

	[Fact]
	public void OddsDropToZeroOnlyOnceEverySnakeOfTheCategoryIsOwned( ) {
		List< int > rares = snakesOf( eSnakeCategory.Rare );
		// Owning every rare drops only the rare odds to 0, and owning every unique drops only the
		// unique odds. Missing a single rare brings the odds back to 20.
		Assert.Equal( new[] { 0, 5 }, GameBalance.getSnakeGamblingChances( rares, 10, true ) );
		Assert.Equal( new[] { 20, 0 }, GameBalance.getSnakeGamblingChances( snakesOf( eSnakeCategory.Unique ), 10, true ) );
		Assert.Equal( new[] { 20, 5 }, GameBalance.getSnakeGamblingChances( rares.SkipLast( 1 ).ToList( ), 10, true ) );
	}

	[Theory]
	[InlineData( eSnakeCategory.Rare, eSnakeCategory.Rare )]
	[InlineData( eSnakeCategory.Unique, eSnakeCategory.Unique )]
	[InlineData( ( eSnakeCategory )7, eSnakeCategory.Common )]
	public void RewardIsASnakeOfTheCategoryNotYetOwned( eSnakeCategory asked, eSnakeCategory given ) {
		List< int > all = snakesOf( given );
		// Owns all but the last two snakes of the category, so 100 draws must give exactly those
		// two, and owning all of them gives Invalid.
		List< int > owned = all.Take( all.Count - 2 ).ToList( );
		IEnumerable< int > drawn = Enumerable.Range( 0, 100 ).Select( _ => ( int )GameBalance.getNextSnakeReward( owned, asked ) ).Distinct( ).Order( );
		Assert.Equal( all.Skip( all.Count - 2 ), drawn );
		// Category value 7 is answered from the Common snakes, as the third data row expects.
		Assert.Equal( eSnakeType.Invalid, GameBalance.getNextSnakeReward( all, asked ) );
	}

	[Fact]
	public void LengthMilestoneGivesTextAndRewardOnlyAtTheExactLength( ) {
		Assert.Equal( Constants.eLocStrings.SNAKE_LENGTH_3, GameBalance.getSnakeGoodMeterText( 50 ) );
		// Length 50 is a milestone with its own text and reward. Length 51 gets INVALID and the
		// default reward of 1000, not 0.
		Assert.Equal( 300000, GameBalance.getSnakeGoodMeterReward( 50 ) );
		Assert.Equal( Constants.eLocStrings.INVALID, GameBalance.getSnakeGoodMeterText( 51 ) );
		Assert.Equal( 1000, GameBalance.getSnakeGoodMeterReward( 51 ) );
	}

	[Theory]
	[InlineData( 149.0f, 0 )]
	[InlineData( 150.0f, 1 )]
	[InlineData( 300.0f, 2 )]
	public void MusicChangesAtEachDistanceLimit( float dist, int music ) {
		Assert.Equal( music, GameBalance.getNextMusicByDist( dist ) );
	}
}
