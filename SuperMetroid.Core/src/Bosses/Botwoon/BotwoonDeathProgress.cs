namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>How far Botwoon's death has gone: not dying, waiting for the tail to leave the hole, or dying.</summary>
public enum BotwoonDeathProgress
{
    NotDying,
    AwaitingTailExit,
    Dying,
}
