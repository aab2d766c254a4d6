namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The water splash kind: GroundedPair, Diving.
/// </summary>
public enum WaterSplashKind
{
    GroundedPair,
    Diving,
}
