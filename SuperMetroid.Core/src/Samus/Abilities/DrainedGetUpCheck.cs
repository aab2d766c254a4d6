namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The drained get up check: Inactive, AbleToStand, UnableToStand.
/// </summary>
public enum DrainedGetUpCheck
{
    Inactive,
    AbleToStand,
    UnableToStand,
}
