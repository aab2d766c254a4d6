namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The special air collision outcome: PassesThrough, Blocks, LandsOnSurface.
/// </summary>
public enum SpecialAirCollisionOutcome
{
    PassesThrough,
    Blocks,
    LandsOnSurface,
}
