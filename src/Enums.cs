// Easy, medium and hard patterns stay contiguous in that order, before MAX_ROAD_PATTERN:
// GameBalance fills its pattern pools by range.
public enum eRoadPatternType {
	StartRoad,
	Tutorial_1,
	Tutorial_2,
	Tutorial_3,
	Tutorial_4,
	/// <summary>
	/// Values run from zero, so EasyRoad_1 is 5, MedRoad_1 is 11 and HardRoad_1 is 17, each group
	/// six entries long.
	/// </summary>
	EasyRoad_1,
	EasyRoad_2,
	EasyRoad_3,
	EasyRoad_4,
	EasyRoad_5,
	EasyRoad_6,
	MedRoad_1,
	MedRoad_2,
	MedRoad_3,
	MedRoad_4,
	MedRoad_5,
	MedRoad_6,
	HardRoad_1,
	HardRoad_2,
	HardRoad_3,
	HardRoad_4,
	HardRoad_5,
	HardRoad_6,
	/// <summary>
	/// Equals the number of entries before it, 23, so it works as an exclusive upper bound.
	/// </summary>
	MAX_ROAD_PATTERN
}

public enum eRoadPatternDiff {
	Easy,
	Med,
	Hard
}

// The obstacle entries follow GameBalance.OBSTACLES row by row, from Obstacle_CarBlue on.
public enum eRoadObjectType {
	Fruit_Apple,
	Fruit_Orange,
	Fruit_Pear,
	FrogGreen,
	FrogDesert,
	FrogAsia,
	FrogBattleGround,
	FrogBallRoom,
	ButterFly,
	EggInvincible,
	EggTimer,
	EggLife,
	GateSwitch,
	_breakable_wall,
	Coin,
	/// <summary>
	/// Obstacle_CarBlue is 15, so under the row order above an obstacle's row is its value minus
	/// 15, giving 0 through 7.
	/// </summary>
	Obstacle_CarBlue,
	Obstacle_2,
	Obstacle_3,
	Obstacle_4,
	Obstacle_5,
	Obstacle_6,
	Obstacle_7,
	Obstacle_8
}

public enum eObstacleType {
	/// <summary>
	/// Each leading number opens a block 50 wide: group n starts at (n-1)*50+1, as in 2_1 = 51 and
	/// 8_1 = 351, except group 1, which starts at 0.
	/// </summary>
	Obstacle1_1 = 0,
	Obstacle1_2 = 1,
	Obstacle1_3 = 2,
	Obstacle2_1 = 51,
	Obstacle2_2 = 52,
	Obstacle3_1 = 101,
	Obstacle3_2 = 102,
	Obstacle3_3 = 103,
	Obstacle4_1 = 151,
	Obstacle4_2 = 152,
	Obstacle5_1 = 201,
	Obstacle5_2 = 202,
	Obstacle6_1 = 251,
	Obstacle7_1 = 301,
	Obstacle8_1 = 351
}

public enum ePowerup {
	Invulnerablity,
	SlowMotion,
	ExtraLife
}

public enum eSnakeType {
	GreenSnake,
	BlueRacer,
	MilkSnake,
	Ratsnake,
	Python,
	CornSnake,
	KingSnake,
	SaltMarsh,
	Cobra,
	Train,
	Truck,
	Metro,
	Limousine,
	Dragon,
	CongaLine,
	SnakeUnknown,
	Invalid
}

public enum eSnakeCategory {
	Common,
	Rare,
	Unique
}

public enum eRoadTheme {
	Forest,
	Desert,
	Asia,
	BallRoom,
	Unknown
}
