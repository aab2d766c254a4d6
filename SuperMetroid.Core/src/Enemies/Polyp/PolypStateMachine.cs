/*
 * Enums naming Polyp behavior states and rock movement; the rock segment enum and the Polyp
 * segment enum each have one member.
 */
namespace SuperMetroid.Core.Enemies.Polyp;

/// <summary>
/// Polyp behavior states.
/// </summary>
public enum PolypAction
{
    WaitingForSamus,
    ShootingRock,
    Cooldown,
}

internal enum PolypRockMovement
{
    Rising,
    Falling,
}

internal enum PolypRockSegment
{
    LavaRock,
}

internal enum PolypSegment
{
    Stationary,
}
