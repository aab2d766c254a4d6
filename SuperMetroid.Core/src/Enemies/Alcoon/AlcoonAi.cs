/*
 * Declares the Alcoon's state types: seven public actions, a public three-way walk direction whose
 * default value is Undecided, and three internal cue kinds.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Alcoon;

public enum AlcoonAction
{
    WaitingForSamus,
    EmergingRising,
    EmergingFalling,
    WalkingAndFiring,
    WaitingForFireAnimation,
    HidingRising,
    HidingFalling,
}

public enum AlcoonWalk
{
    Undecided,
    Left,
    Right,
}

internal enum AlcoonCueKind
{
    Move,
    StartWalking,
    CompleteWalkCycle,
}
