/*
 * Shared game-wide enums for tutorial steps, player and enemy states, tactics, ranges, directions,
 * collider kinds, road and lane positions and input types, plus an interface for things that can
 * be hit and a record pairing a timer's name with its time.
 */
using UnityEngine;

public enum TutorialState
{
	Idle,
	Welcome,
	SkipTutorial,
	Hud,
	Score,
	Time,
	Speed,
	Destination,
	Swiping
}

public enum ENEMYSTATE
{
	IDLE,
	ATTACK,
	WALK,
	RUN,
	HIT,
	KNOCKDOWN,
	KNOCKDOWNGROUNDED,
	DEATH
}

public enum ENEMYTACTIC
{
	ENGAGE,
	KEEPSHORTDISTANCE,
	KEEPMEDIUMDISTANCE,
	KEEPFARDISTANCE,
	STANDSTILL
}

public enum FsmSender
{
	None,
	BeforeFighting,
	FightingCompleted
}

public enum DIRECTION
{
	/// <summary>
	/// Each opposite pair sums to zero, so negating a value gives its opposite direction.
	/// </summary>
	Left = -1,
	Right = 1,
	Up = 2,
	Down = -2
}

public enum PLAYERSTATE
{
	IDLE,
	MOVING,
	JUMPING,
	JUMPKICK,
	PUNCH,
	KICK,
	DEFENDING,
	HIT,
	DEATH,
	THROWKNIFE,
	PICKUPITEM,
	KNOCKDOWN
}

public enum RANGE
{
	ATTACKRANGE,
	CLOSERANGE,
	MIDRANGE,
	FARRANGE
}

public enum ColliderType
{
	Bra,
	BandMember,
	Poepol,
	Pig,
	Vehicle,
	Splat,
}

public enum GameObjectPosition
{
	RoadCenter,
	RoadLeft,
	RoadRight,
	RoadLeftCurb,
	RoadRightCurb,
	RoadLeftSide,
	RoadRightSide
}

public enum KombLanePosition
{
	Center = 0,
	Left,
	Right
}

public enum INPUTTYPE
{
	/// <summary>
	/// KEYBOARD is zero, so it is the default value of an unset INPUTTYPE.
	/// </summary>
	KEYBOARD = 0x0,
	JOYPAD = 0x2,
	TOUCHSCREEN = 0x4
}

public interface IDamagable
{
	void Hit();
}

public struct TimerData
{
	public float Time;
	public string Name;
}
