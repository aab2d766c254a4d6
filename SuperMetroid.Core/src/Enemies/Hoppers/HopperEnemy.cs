/*
 * Declares hopper kinds, actions, cue kinds, hop sizes, phases and sixteen animation segments.
 */
namespace SuperMetroid.Core.Enemies.Hoppers;

public enum HopperKind
{
	Sidehopper,
	LargeSidehopper,
	LargeDessgeega,
	Dessgeega
}

public enum HopperAction
{
	ChooseHopSize,
	PrepareHop,
	ChooseDirection,
	StartHop,
	Landed,
	HoppingAway,
	Returning,
	WaitToHop
}

internal enum HopperCueKind
{
	ProcessOffScreen,
	ReadyToHop,
	StopProcessingOffScreen
}

internal enum HopperHopSize
{
	Small,
	Big
}

internal enum HopperPhase
{
	Landed,
	Jumping
}

/// <summary>
/// Segments form four blocks of four, ordered floor jumping, floor landed, ceiling jumping, ceiling
/// landed. The blocks run Sidehopper, Dessgeega, LargeSidehopper, LargeDessgeega, not in HopperKind
/// order, so a kind's value is not its block index: LargeSidehopper is kind 1 but block 2.
/// </summary>
internal enum HopperSegment
{
	SidehopperFloorJumping,
	SidehopperFloorLanded,
	SidehopperCeilingJumping,
	SidehopperCeilingLanded,
	DessgeegaFloorJumping,
	DessgeegaFloorLanded,
	DessgeegaCeilingJumping,
	DessgeegaCeilingLanded,
	LargeSidehopperFloorJumping,
	LargeSidehopperFloorLanded,
	LargeSidehopperCeilingJumping,
	LargeSidehopperCeilingLanded,
	LargeDessgeegaFloorJumping,
	LargeDessgeegaFloorLanded,
	LargeDessgeegaCeilingJumping,
	LargeDessgeegaCeilingLanded
}
