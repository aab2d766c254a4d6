/*
 * Declares gunship frame events, load scenarios, phases, dust cue, segments, members, bottom
 * pieces and dust segments as zero-based enums.
 */
namespace SuperMetroid.Core.Enemies.Gunship;

public enum GunshipFrameEvent
{
	LandingPadOpened,
	LandingPadClosed,
	LandingCompleted,
	EntryStarted,
	EntryPadClosing,
	ExitPadClosing,
	ExitCompleted,
	EscapeTakeoffStarted,
	EscapeTakeoffCompleted
}

public enum GunshipLoadScenario
{
	Ordinary,
	EscapingCeres
}

/// <summary>
/// The nineteen phases run 0 to 18, and DescendAfterCeres is the default, value zero.
/// </summary>
internal enum GunshipPhase
{
	DescendAfterCeres,
	ApplyLandingBrakes,
	WaitForLandingEntranceToOpen,
	FinishLanding,
	EjectSamus,
	Idle,
	WaitForEntranceToOpen,
	LowerSamus,
	WaitForEntranceToClose,
	BeginLiftoffOrRestoreSamus,
	HandleSaveConfirmation,
	WaitForExitPadToOpen,
	RaiseSamus,
	FinishSamusExit,
	WaitForEngines,
	FireUpEngines,
	SteadyLiftoff,
	AcceleratingLiftoff,
	MoveAccelerating
}

internal enum GunshipDustCue
{
	Delete
}

internal enum GunshipSegment
{
	EntrancePadOpening,
	EntrancePadClosing,
	BottomEntrancePad,
	TopHull,
	BottomHull
}

internal enum GunshipMember
{
	TopHull,
	BottomHull,
	EntrancePad
}

/// <summary>
/// These names overlap GunshipMember, but the values differ: EntrancePad is 1 here and 2 in
/// GunshipMember.
/// </summary>
internal enum GunshipBottomPiece
{
	Hull,
	EntrancePad
}

/// <summary>
/// Right dust segments are 0 to 2 and left 3 to 5, each ordered inner, middle, outer.
/// </summary>
internal enum GunshipDustSegment
{
	RightInner,
	RightMiddle,
	RightOuter,
	LeftInner,
	LeftMiddle,
	LeftOuter
}
