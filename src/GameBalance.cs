/*
 * Holds the game's tuning tables and the code that turns them into road-pattern sequences,
 * obstacle variants, scores, music steps and snake rewards. Road generation is the only stateful
 * part: three static pools of pattern types (easy, medium, hard) and a queue of preset difficulty
 * steps are drawn from without replacement by getRoadPatternsByDist. A pool is rebuilt only when
 * it empties or, through refreshPatternCache, when it falls below five entries, so repeats are
 * avoided until a pool is used up. Every other method is a read of readonly tables that falls back
 * to a default value when nothing matches. All random picks use UnityEngine.Random.Range with an
 * exclusive upper bound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameBalance {
	
	/// <summary>
	/// Unlike the constants below, this is a mutable static field, so any code can change the
	/// default at runtime.
	/// </summary>
	public static Constants.eGraphicsQuality defaultGraphQuality = Constants.eGraphicsQuality.High;

	public const float eMaxSnakeSpeed = 2.0f;

	public const float eSnakeMoveStep = 1.0f;
	public const float eBasicMoveTimeStamp = 0.5f;
	public const float eBasicCamFollowTime = 0.5f;
	public const float eFrenzyMoveTimeStamp = 0.25f;
	public const float eBoostTimeStamp = 0.1f;

	public const float eWaitingTimeBeforeMove = 0.2f;

	public const float NEXT_ROAD_GEN_DISTANCE = 40.0f;
	/// <summary>
	/// getRoadPatternsByDist advances its distance by this much per generated pattern, so a batch
	/// of ten patterns covers 200 units.
	/// </summary>
	public const float ROAD_LENGTH = 20.0f;

	public const float NEXT_DISTANCE_TAG_DIST = 50.0f;

	public static readonly int[] PATTERN_SIZE = new int[ 2 ] { 20, 10 };

	/// <summary>
	/// Distance thresholds indexed by ePatternDiffType; the last threshold not above the distance
	/// picks the mode, so 0 to 239 uses Presets and 240 or more uses HardLoop. The values must stay
	/// ascending and match the enum order.
	/// </summary>
	public static readonly int[] difficultiesLimits = new int[ 2 ]{ 0, 240 };

	/// <summary>
	/// Values are cast directly from indices into difficultiesLimits, so their order must match
	/// that array.
	/// </summary>
	private enum ePatternDiffType {
		Presets,
		HardLoop
	}

	/// <summary>
	/// Number of patterns added per call, on top of the start and tutorial entries.
	/// </summary>
	private const int MAX_GENERATED_PATTERNS = 10;
	/// <summary>
	/// Each pool is a bag: drawn entries are removed, so a type does not repeat until the pool is
	/// rebuilt.
	/// </summary>
	private static List< eRoadPatternType > easyPatternsCache = new List< eRoadPatternType >( );
	private static List< eRoadPatternType > medPatternsCache = new List< eRoadPatternType >( );
	private static List< eRoadPatternType > hardPatternsCache = new List< eRoadPatternType >( );

	/// <summary>
	/// Six sequences of twelve difficulty steps. At 20 units per pattern, one sequence spans 240
	/// units, which is the HardLoop threshold.
	/// </summary>
	private static readonly eRoadPatternDiff[][] patternPresets = new eRoadPatternDiff[ 6 ][] {
		new eRoadPatternDiff[ 12 ] {
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med
        },
		new eRoadPatternDiff[ 12 ] {
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med
        },
		new eRoadPatternDiff[ 12 ] {
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med
        },
		new eRoadPatternDiff[ 12 ] {
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med
        },
		new eRoadPatternDiff[ 12 ] {
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med
        },
		new eRoadPatternDiff[ 12 ] {
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Easy,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Hard,
            eRoadPatternDiff.Med,
            eRoadPatternDiff.Med
        }
	};

	/// <summary>
	/// Remaining steps of the current preset, consumed from the front with RemoveAt(0).
	/// </summary>
	private static List< eRoadPatternDiff > patternPresetCache = new List< eRoadPatternDiff >( );



	/// <summary>
	/// Picks a preset index from 0 to 5 and copies its steps in order, replacing whatever was left
	/// of the previous preset.
	/// </summary>
	private static void generatePresetCache( ) {
		patternPresetCache.Clear( );
		int index = UnityEngine.Random.Range( 0, patternPresets.Length );
		eRoadPatternDiff[] source = patternPresets[ index ];
        for ( int i = 0; i < source.Length; i++ ) {
            patternPresetCache.Add( source[ i ] );
		}
	}

	/// <summary>
	/// Adds every enum value from EasyRoad_1 up to, but not including, MedRoad_1. This depends on
	/// the pattern enum listing each difficulty as one contiguous block. Clearing first keeps a
	/// rebuild from doubling entries.
	/// </summary>
	private static void generateEasyPatterns( ) {
		easyPatternsCache.Clear( );
		for ( eRoadPatternType i = eRoadPatternType.EasyRoad_1;
            i < eRoadPatternType.MedRoad_1; ++i
        ) {
            easyPatternsCache.Add( i );
		}
	}

	private static void generateMedPatterns( ) {
		medPatternsCache.Clear( );
		for ( eRoadPatternType i = eRoadPatternType.MedRoad_1;
            i < eRoadPatternType.HardRoad_1;
            ++i
        ) {
            medPatternsCache.Add( i );
		}
	}

	private static void generateHardPatterns( ) {
		hardPatternsCache.Clear( );
		for ( eRoadPatternType i = eRoadPatternType.HardRoad_1;
            i < eRoadPatternType.MAX_ROAD_PATTERN;
            ++i
        ) {
            hardPatternsCache.Add( i );
		}
	}

	/// <summary>
	/// Tops up any pool holding fewer than five entries. The pool is rebuilt in full, so leftover
	/// entries are discarded and recently drawn types can come back.
	/// </summary>
	public static void refreshPatternCache( ) {
        if ( easyPatternsCache.Count < 5 ) {
            generatePatternCache( 0 );
		}
        if ( medPatternsCache.Count < 5 ) {
            generatePatternCache( 1 );
		}
        if ( hardPatternsCache.Count < 5 ) {
            generatePatternCache( 2 );
		}
	}

	/// <summary>
	/// Type 0, 1 and 2 rebuild the easy, medium and hard pools. Any other value, including the
	/// default -1, rebuilds all three.
	/// </summary>
	private static void generatePatternCache( int type = -1 ) {
		switch ( type ) {
			case 0:
				generateEasyPatterns( );
				break;
			case 1:
				generateMedPatterns( );
				break;
			case 2:
				generateHardPatterns( );
				break;
			default:
				generateEasyPatterns( );
				generateMedPatterns( );
				generateHardPatterns( );
				break;
		}
	}

	/// <summary>
	/// A distance of zero or less starts a run: StartRoad comes first, followed by the four
	/// tutorial patterns when requested. The preset queue is then reset, so the run begins a fresh
	/// random preset at its first step. The result holds 10 patterns, or 11 or 15 at run start.
	/// </summary>
	public static List< eRoadPatternType > getRoadPatternsByDist( float dist, Road r, bool needTutorial = false ) {
		List< eRoadPatternType > retList = new List< eRoadPatternType >( );
		if ( dist <= 0.0f ) {
			retList.Add( eRoadPatternType.StartRoad );
			if ( needTutorial ) {
				retList.Add( eRoadPatternType.Tutorial_1 );
				retList.Add( eRoadPatternType.Tutorial_2 );
				retList.Add( eRoadPatternType.Tutorial_3 );
				retList.Add( eRoadPatternType.Tutorial_4 );
			}
			generatePresetCache( );
		}
		for ( int i = 0; i < MAX_GENERATED_PATTERNS; i++ ) {
            // Empty pools are refilled before each draw. On an empty list, Random.Range(0, 0)
            // returns 0 and the indexer would throw.
            if ( easyPatternsCache.Count <= 0 ) {
                generatePatternCache( 0 );
			}
            if ( medPatternsCache.Count <= 0 ) {
                generatePatternCache( 1 );
			}
            if ( hardPatternsCache.Count <= 0 ) {
                generatePatternCache( 2 );
			}

			ePatternDiffType pDiff = ePatternDiffType.Presets;
            // Example: for dist 250, j=0 passes (250 ≥ 0) and sets Presets, then j=1 passes (250 ≥
            // 240) and sets HardLoop. A negative dist passes neither check and keeps the Presets
            // default.
            for ( int j = 0; j < difficultiesLimits.Length; j++ ) {
                if ( dist >= difficultiesLimits[ j ] ) {
					pDiff = ( ePatternDiffType )j;
				}
			}
			int index = 0;
			switch ( pDiff ) {
				case ePatternDiffType.HardLoop:
					// Iterations 3, 6 and 9 draw a medium pattern and the rest draw hard ones, so
					// a full HardLoop batch has 3 medium and 7 hard. The counter restarts with
					// each call.
					if ( ( i % 3 ) == 0 && i != 0 ) {
						index = UnityEngine.Random.Range( 0, medPatternsCache.Count );
						retList.Add( medPatternsCache[ index ] );
						medPatternsCache.RemoveAt( index );
					} else {
						index = UnityEngine.Random.Range( 0, hardPatternsCache.Count );
						retList.Add( hardPatternsCache[ index ] );
						hardPatternsCache.RemoveAt( index );
					}
					break;
				case ePatternDiffType.Presets:
                    // The queue can run out partway through a call or between calls. Refilling it
                    // picks a new random preset rather than continuing the old one.
                    if ( patternPresetCache.Count <= 0 ) {
                        generatePresetCache( );
                    }
					// Each pattern in Presets mode consumes exactly one step, so the preset sets
					// its difficulty in order.
					eRoadPatternDiff pattDiff = patternPresetCache[ 0 ];
					patternPresetCache.RemoveAt( 0 );
					switch ( pattDiff ) {
						case eRoadPatternDiff.Easy:
							index = UnityEngine.Random.Range( 0, easyPatternsCache.Count );
							retList.Add( easyPatternsCache[ index ] );
							easyPatternsCache.RemoveAt( index );
							break;
						case eRoadPatternDiff.Med:
							index = UnityEngine.Random.Range( 0, medPatternsCache.Count );
							retList.Add( medPatternsCache[ index ] );
							medPatternsCache.RemoveAt( index );
							break;
						case eRoadPatternDiff.Hard:
							index = UnityEngine.Random.Range( 0, hardPatternsCache.Count );
							retList.Add( hardPatternsCache[ index ] );
							hardPatternsCache.RemoveAt( index );
							break;
					}
					break;
			}

			// Because dist advances inside the loop, one batch can cross the threshold. Starting
			// at 200, i=0 and i=1 use Presets (200 and 220), and i=2 onward uses HardLoop (240 and
			// above).
			dist += ROAD_LENGTH;
		}
		return retList;
	}

	/// <summary>
	/// Rows are indexed by an object type's offset from Obstacle_CarBlue. Each row lists the
	/// interchangeable eObstacleType values, stored as ints, that one is chosen from.
	/// </summary>
	public static readonly int[][] OBSTACLES = new int[ 8 ][]{
		new int[ 3 ] { 0, 1, 2 },
		new int[ 2 ] { 51, 52 },
		new int[ 3 ] { 101, 102, 103 },
		new int[ 2 ] { 151, 152 },
		new int[ 2 ] { 201, 202 },
		new int[ 1 ] { 251 },
		new int[ 1 ] { 301 },
		new int[ 1 ] { 351 }
	};

	/// <summary>
	/// Example: Obstacle_CarBlue + 1 maps to row 1, and Random.Range(0, 2) picks 51 or 52. Types
	/// outside the rows fall back to the first value of row 0.
	/// </summary>
	public static eObstacleType getRandomObstacle( eRoadObjectType obsType ) {
		int idx = obsType - eRoadObjectType.Obstacle_CarBlue;
		if ( idx >= 0 && idx < OBSTACLES.Length ) {
			int availColorNb = OBSTACLES[ idx ].Length;
			return ( eObstacleType )OBSTACLES[ idx ][ UnityEngine.Random.Range( 0, availColorNb ) ];
		}
		return ( eObstacleType )OBSTACLES[ 0 ][ 0 ];
	}

	public static readonly PowerupData[] Powerups = new PowerupData[ 3 ] {
		new PowerupData( ePowerup.Invulnerablity, 6.0f, "SNEK MODE", false ),
		new PowerupData( ePowerup.SlowMotion, 5.0f, "DRUNK MODE", false ),
		new PowerupData( ePowerup.ExtraLife, 0.0f, "EXTRA LIFE", true ),
	};

	public const int MOVING_FRUIT_CHANCE = 35;
	public const int BUTTERFLY_CHANCE = 5;
	public const int NEXT_BUTTER_FLY_TIME_IN_SEC = 300;
	public static readonly int[] BUTTERFLY_REWARDS = new int[ 2 ] { 10, 20 };

	public const int DISTANCE_SCORE_VAL = 10;


	/// <summary>
	/// Object types missing from this table score 0 through getGameObjectScoreVal.
	/// </summary>
	private static readonly Dictionary< eRoadObjectType, int > GAMEOBJECT_SCORES = new Dictionary< eRoadObjectType, int >( ) {
		{ eRoadObjectType.Fruit_Apple,		1000 },
		{ eRoadObjectType.Fruit_Orange,		1500 },
		{ eRoadObjectType.Fruit_Pear,		2000 },
		{ eRoadObjectType.FrogGreen,		5000 },
		{ eRoadObjectType.FrogDesert,		5000 },
		{ eRoadObjectType.FrogAsia,			5000 },
		{ eRoadObjectType.FrogBattleGround,	5000 },
		{ eRoadObjectType.FrogBallRoom,		5000 },
		{ eRoadObjectType.ButterFly,		50000 },
		{ eRoadObjectType.EggInvincible,	10000 },
		{ eRoadObjectType.EggTimer,			10000 },
		{ eRoadObjectType.EggLife,			10000 },
		{ eRoadObjectType.GateSwitch,		5000 },
		{ eRoadObjectType._breakable_wall,	5000 },
		{ eRoadObjectType.Coin,				15000 }
	};

	public static int getGameObjectScoreVal( eRoadObjectType ert ) {
		return GAMEOBJECT_SCORES.ContainsKey( ert ) ? GAMEOBJECT_SCORES[ert] : 0;
	}

	/// <summary>
	/// The score grows with distance and with the square of half the snake length. Example: dist
	/// 100 and sLen 4 give 100 × 10 × 2 × 2 = 4000. The product is computed as a float and
	/// truncated to int.
	/// </summary>
	public static int getBasicGameScore( int dist, int sLen ) {
		return ( int )( dist * DISTANCE_SCORE_VAL * ( sLen * 0.5f ) * ( sLen * 0.5f ) );
	}

	/// <summary>
	/// Eight common, five rare and three unique snakes. Lookups match on sType, so array order
	/// matters only for the fallback entry at index 0.
	/// </summary>
	private static readonly SnakeInfo[] SNAKES = new SnakeInfo[ 16 ] {
		//Commons
		new SnakeInfo("GREEN SNAKE", eSnakeType.GreenSnake, eSnakeCategory.Common,
            eRoadTheme.Forest, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("BLUE RACER", eSnakeType.BlueRacer, eSnakeCategory.Common,
            eRoadTheme.Forest, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("MILK SNAKE", eSnakeType.MilkSnake, eSnakeCategory.Common,
            eRoadTheme.Desert, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("RAT SNAKE", eSnakeType.Ratsnake, eSnakeCategory.Common,
            eRoadTheme.Desert, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("PYTHON", eSnakeType.Python, eSnakeCategory.Common,
            eRoadTheme.Forest, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("CORN SNAKE", eSnakeType.CornSnake, eSnakeCategory.Common,
            eRoadTheme.Forest, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("KINGSNAKE", eSnakeType.KingSnake, eSnakeCategory.Common,
            eRoadTheme.Desert, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("SALT MARSH", eSnakeType.SaltMarsh, eSnakeCategory.Common,
            eRoadTheme.Desert, SoundManager.eSoundClip2D.fx_HISS),
		//Rares
		new SnakeInfo("COBRA", eSnakeType.Cobra, eSnakeCategory.Rare,
            eRoadTheme.Desert, SoundManager.eSoundClip2D.fx_HISS),
		new SnakeInfo("TRAIN", eSnakeType.Train, eSnakeCategory.Rare,
            eRoadTheme.Desert, SoundManager.eSoundClip2D.fx_Train),
		new SnakeInfo("TRUCK", eSnakeType.Truck, eSnakeCategory.Rare,
            eRoadTheme.Desert, SoundManager.eSoundClip2D.fx_TruckHorn),
		new SnakeInfo("SUBWAY SNAKE", eSnakeType.Metro, eSnakeCategory.Rare,
            eRoadTheme.Forest, SoundManager.eSoundClip2D.fx_Metro),
		new SnakeInfo("LIMOUSINE", eSnakeType.Limousine, eSnakeCategory.Rare,
            eRoadTheme.Forest, SoundManager.eSoundClip2D.fx_CarHorn),
		//Uniques
		new SnakeInfo("DRAGON", eSnakeType.Dragon, eSnakeCategory.Unique,
            eRoadTheme.Asia, SoundManager.eSoundClip2D.fx_Dragon),
		new SnakeInfo("CONGA LINE", eSnakeType.CongaLine, eSnakeCategory.Unique,
            eRoadTheme.BallRoom, SoundManager.eSoundClip2D.fx_Ovation),
		new SnakeInfo("SNAKE UNKNOWN", eSnakeType.SnakeUnknown, eSnakeCategory.Unique,
            eRoadTheme.Unknown, SoundManager.eSoundClip2D.fx_PUBG),
	};

	public static SnakeInfo[] getSnakes( ) {
        return SNAKES;
	}

	/// <summary>
	/// Linear search on the int value of sType. An unknown value returns the first entry rather
	/// than null.
	/// </summary>
	public static SnakeInfo getSnakeInfo( int snake ) {
		for ( int i = 0; i < SNAKES.Length; i++ ) {
			if ( ( int )SNAKES[ i ].sType == snake ) {
				return SNAKES[ i ];
			}
		}
		return SNAKES[ 0 ];
	}

	/// <summary>
	/// Same search as getSnakeInfo, but an unknown value falls back to the Forest theme.
	/// </summary>
	public static eRoadTheme getRoadThemeBySnake( int snake ) {
		for ( int i = 0; i < SNAKES.Length; i++ ) {
			if ( ( int )SNAKES[ i ].sType == snake ) {
				return SNAKES[ i ].sTheme;
			}
		}
		return eRoadTheme.Forest;
	}

	/// <summary>
	/// Index 1 is the rare chance and index 2 the unique chance used by getSnakeGamblingChances.
	/// Index 0 is not read in this class.
	/// </summary>
	public static readonly int[] SNAKE_GAMBLING_CHANCES = new int[ 3 ] { 30, 20, 5 };
	public const int GAMBLING_FIRST_RARE_SNAKE_ROUND = 8;
	public const int GAMBLING_PRICE = 100;
	public const int MIN_ROUND_TO_GAMBLING_UNIQUE_SNAKE = 10;
	public const int MIN_ROUND_TO_GET_FIRST_UNIQUE_SNAKE = 20;

	/// <summary>
	/// Returns [rare chance, unique chance]. The unique chance is non-zero only when _canUnique is
	/// set and roundDiff is at least 10. Each chance is then zeroed if the player already owns
	/// every snake of that category. Example: roundDiff 12 with all rares owned gives {0, 5}.
	/// </summary>
	public static int[] getSnakeGamblingChances( List< int > collectedSnakes, int roundDiff, bool _canUnique = false ) {
		int[] retArr = new int[ 2 ] { SNAKE_GAMBLING_CHANCES[ 1 ], ( _canUnique && roundDiff >= MIN_ROUND_TO_GAMBLING_UNIQUE_SNAKE ) ? SNAKE_GAMBLING_CHANCES[ 2 ] : 0 };
		
		bool _hasSnake = false;
		bool _owned = false;
		// Only the existence of an unowned rare matters, so the scan stops at the first one found.
		for ( int i = 0; i < SNAKES.Length; i++ ) {
			if ( SNAKES[ i ].sCategory != eSnakeCategory.Rare ) {
				continue;
			}
			_owned = false;
			for ( int j = 0; j < collectedSnakes.Count; j++ ) {
				if ( ( int )SNAKES[ i ].sType == collectedSnakes[ j ] ) {
					_owned = true;
					break;
				}
			}
			if ( !_owned ) {
				_hasSnake = true;
				break;
			}
		}
		if ( !_hasSnake ) {
			retArr[ 0 ] = 0;
		}

		bool _hasUniqueSnake = false;
		// Same check for unique snakes. _owned is reset per snake, so a match on an earlier snake
		// does not carry over.
		for ( int i = 0; i < SNAKES.Length; i++ ) {
			if ( SNAKES[ i ].sCategory != eSnakeCategory.Unique ) {
				continue;
			}
			_owned = false;
			for ( int j = 0; j < collectedSnakes.Count; j++ ) {
				if ( ( int )SNAKES[ i ].sType == collectedSnakes[ j ] ) {
					_owned = true;
					break;
				}
			}
			if ( !_owned ) {
				_hasUniqueSnake = true;
				break;
			}
		}
		if ( !_hasUniqueSnake ) {
			retArr[ 1 ] = 0;
		}

		return retArr;
	}

	/// <summary>
	/// Builds the list of unowned snakes in the requested category and picks one at random. Any
	/// category other than Rare or Unique is treated as Common.
	/// </summary>
	public static eSnakeType getNextSnakeReward( List< int > collectedSnakes, eSnakeCategory sCat ) {
		List< eSnakeType > _available = new List< eSnakeType >( );
		switch ( sCat ) {
			case eSnakeCategory.Rare:
                bool _ownedSnakeRare = false;
                for (int i = 0; i < SNAKES.Length; i++) {
					if ( SNAKES[ i ].sCategory != eSnakeCategory.Rare ) {
						continue;
					}
					_ownedSnakeRare = false;
					for ( int j = 0; j < collectedSnakes.Count; j++ ) {
						if ( ( int )SNAKES[ i ].sType == collectedSnakes[ j ] ) {
							_ownedSnakeRare = true;
							break;
						}
					}
					if ( !_ownedSnakeRare ) {
						_available.Add( SNAKES[ i ].sType );
					}
				}
				break;
			case eSnakeCategory.Unique:
                bool _ownedSnakeUnique = false;
                for (int i = 0; i < SNAKES.Length; i++) {
					if ( SNAKES[ i ].sCategory != eSnakeCategory.Unique ) {
						continue;
					}
					_ownedSnakeUnique = false;
					for ( int j = 0; j < collectedSnakes.Count; j++ ) {
						if ( ( int )SNAKES[ i ].sType == collectedSnakes[ j ] ) {
							_ownedSnakeUnique = true;
							break;
						}
					}
					if ( !_ownedSnakeUnique ) {
						_available.Add( SNAKES[ i ].sType );
					}
				}
				break;
			default:
				bool _ownedSnakeCommon = false;
				for ( int i = 0; i < SNAKES.Length; i++ ) {
					if ( SNAKES[ i ].sCategory != eSnakeCategory.Common ) {
						continue;
					}
					_ownedSnakeCommon = false;
					for ( int j = 0; j < collectedSnakes.Count; j++ ) {
						if ( ( int )SNAKES[ i ].sType == collectedSnakes[ j ] ) {
							_ownedSnakeCommon = true;
							break;
						}
					}
					if ( !_ownedSnakeCommon ) {
						_available.Add( SNAKES[ i ].sType );
					}
				}
				break;
		}
		// Returns eSnakeType.Invalid when every snake in the category is owned, so callers must
		// handle that value.
		return ( _available.Count > 0 ) ? _available[ UnityEngine.Random.Range( 0, _available.Count ) ] : eSnakeType.Invalid;
	}

	public const int MIN_SESSION_TO_CRAZY_MODE = 2;
	public static readonly string[] GAMEMODE_NAMES = new string[ 2 ] { "SNAKE RUN", "CRAZY SNAKE" };

	/// <summary>
	/// Length milestones, each paired with a localized message and a reward.
	/// </summary>
	private static readonly SnakeGoodMeterData[] SNAKE_GOOD_METER_DATAS = new SnakeGoodMeterData[ 5 ] {
		new SnakeGoodMeterData( 10, Constants.eLocStrings.SNAKE_LENGTH_1, 5000 ),
		new SnakeGoodMeterData( 25, Constants.eLocStrings.SNAKE_LENGTH_2, 50000 ),
		new SnakeGoodMeterData( 50, Constants.eLocStrings.SNAKE_LENGTH_3, 300000 ),
		new SnakeGoodMeterData( 75, Constants.eLocStrings.SNAKE_LENGTH_4, 1000000 ),
		new SnakeGoodMeterData( 100, Constants.eLocStrings.SNAKE_LENGTH_5, 2500000 ),
	};

	/// <summary>
	/// Matches the exact length, not a range: only lengths 10, 25, 50, 75 and 100 yield text. For
	/// example, length 30 returns INVALID.
	/// </summary>
	public static Constants.eLocStrings getSnakeGoodMeterText( int len ) {
		for ( int i = 0; i < SNAKE_GOOD_METER_DATAS.Length; i++ ) {
			if ( len == SNAKE_GOOD_METER_DATAS[ i ].minSLength ) {
				return SNAKE_GOOD_METER_DATAS[ i ].textID;
			}
		}
		return Constants.eLocStrings.INVALID;
	}

	/// <summary>
	/// Also an exact match: length 25 returns 50000, while 26 falls through to the default of 1000.
	/// </summary>
	public static int getSnakeGoodMeterReward( int len ) {
		for ( int i = 0; i < SNAKE_GOOD_METER_DATAS.Length; i++ ) {
			if ( len == SNAKE_GOOD_METER_DATAS[ i ].minSLength ) {
				return SNAKE_GOOD_METER_DATAS[ i ].reward;
			}
		}
		return 1000;
	}

	public const float GIFT_TIME_LIMIT_IN_MIN = 5.0f;
	public static readonly int[] FREE_GIFT_REWARDS = new int[ 2 ] { 20, 40 };

	/// <summary>
	/// Distance boundaries of 150 and 300 that split the run into three music steps.
	/// </summary>
	private static readonly int[] NEXT_MUSIC_DIST_LIMIT = new int[ 2 ] { 30*5, 30*10 };

    public const int MAX_SNAKE_LEN = 50;
    public const int SPECIAL_OFFER_COIN_REWARD = 300;

	public const int NEXT_POWERUP_MAX_DIST = 600;

	/// <summary>
	/// Returns the index of the first boundary above dist, or the array length past the last one.
	/// Example: 100 returns 0, 200 returns 1, and 300 or more returns 2.
	/// </summary>
	public static int getNextMusicByDist( float dist ) {
		for ( int i = 0; i < NEXT_MUSIC_DIST_LIMIT.Length; i++ ) {
			if ( dist < NEXT_MUSIC_DIST_LIMIT[ i ] ) {
				return i;
			}
		}
		return NEXT_MUSIC_DIST_LIMIT.Length;
	}

	public static readonly MoreGameData[] MORE_GAMES = new MoreGameData[ 1 ] {
		new MoreGameData( Constants.eGalnoDexGames.HTRP, "market://details?id=com.example.trafficgame", 90 ),
	};
}

/// <summary>
/// Holds one milestone row. minSLength is compared for equality by both lookup methods, so it acts
/// as an exact key.
/// </summary>
public struct SnakeGoodMeterData {
	public int minSLength;
	public Constants.eLocStrings textID;
	public int reward;

	public SnakeGoodMeterData( int slen, Constants.eLocStrings tID, int rew ){
		minSLength = slen;
		textID = tID;
		reward = rew;
	}
}
