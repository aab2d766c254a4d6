/*
 * Enumerations for Zebetite barriers: the action a barrier is in, whether it is single or a split
 * pair, and which half of a pair it is.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

public enum ZebetiteAction
{
    SpawnLinkedHalf,
    WaitForDoorTransition,
    Active,
    /// <summary>
    /// Main equals SpawnLinkedHalf, 0, and WaitingForSplit equals WaitForDoorTransition, 1, so
    /// Active, 2, is the only value with a single name.
    /// </summary>
    Main = SpawnLinkedHalf,
    WaitingForSplit = WaitForDoorTransition,
}

public enum ZebetiteBarrierForm
{
    Single,
    SplitPair,
}

internal enum ZebetiteHalf
{
    Primary,
    Linked,
}
