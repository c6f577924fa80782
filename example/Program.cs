/*
 * Runs each GameBalance query once and prints the result. It covers road patterns at a run start
 * with the tutorial and again at distance 200, an obstacle variant, scores, one snake's details
 * and road theme, gambling odds and a rare reward for two owned snakes, the length-25 milestone,
 * and the music for distance 200.
 */
using System;
using System.Collections.Generic;

Road road = new Road( );
Console.WriteLine( "Run start: " + string.Join( ", ", GameBalance.getRoadPatternsByDist( 0.0f, road, true ) ) );
GameBalance.refreshPatternCache( );
Console.WriteLine( "Road from 200: " + string.Join( ", ", GameBalance.getRoadPatternsByDist( 200.0f, road ) ) );

Console.WriteLine( "Obstacle variant: " + GameBalance.getRandomObstacle( eRoadObjectType.Obstacle_CarBlue ) );
Console.WriteLine( "Coin score: " + GameBalance.getGameObjectScoreVal( eRoadObjectType.Coin ) );
Console.WriteLine( "Score for distance 100 at length 4: " + GameBalance.getBasicGameScore( 100, 4 ) );

SnakeInfo snake = GameBalance.getSnakeInfo( ( int )eSnakeType.Dragon );
Console.WriteLine( "Snake: " + snake.sName + ", " + snake.sCategory + ", road theme " + GameBalance.getRoadThemeBySnake( ( int )snake.sType ) );

List< int > collected = new List< int >( ) { ( int )eSnakeType.GreenSnake, ( int )eSnakeType.Cobra };
// Per the tests, unique odds are nonzero only when the flag is true and the rounds reach 10, so
// passing 12 and true allows both odds.
int[] chances = GameBalance.getSnakeGamblingChances( collected, 12, true );
Console.WriteLine( "Gambling odds: rare " + chances[ 0 ] + ", unique " + chances[ 1 ] );
Console.WriteLine( "Rare reward: " + GameBalance.getNextSnakeReward( collected, eSnakeCategory.Rare ) );

Console.WriteLine( "Length 25: " + GameBalance.getSnakeGoodMeterText( 25 ) + ", reward " + GameBalance.getSnakeGoodMeterReward( 25 ) );
Console.WriteLine( "Music at distance 200: " + GameBalance.getNextMusicByDist( 200.0f ) );
