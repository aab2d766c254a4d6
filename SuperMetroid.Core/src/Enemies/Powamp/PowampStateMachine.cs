/*
 * Enums for the Powamp: its behavior states, balloon poses and sequences, and per-member segments.
 * They also name contact and grapple hold, and when a wiggle stops. The body and balloon are
 * listed as separate members.
 */
namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// Powamp behavior states.
/// </summary>
public enum PowampAction
{
    DeflatedResting,
    Inflating,
    InflatedRiseToTargetHeight,
    InflatedFinishWiggle,
    GrappledRiseToTargetHeight,
    GrappledFinishWiggle,
    GrappledResting,
    Deflating,
    DeflatedSinking,
    FatalDamage,
    DeathSequence,
}

/// <summary>
/// Poses take the values 0, 1 and 2 in declaration order, from Deflated to Full; reordering them
/// changes any numeric value that is stored or compared.
/// </summary>
public enum PowampBalloonPose
{
    Deflated,
    Halfway,
    Full,
}

internal enum PowampBalloonSegment
{
    InflatingFromDeflated,
    InflatingFromHalfway,
    StartSinking,
    Deflated,
}

public enum PowampBalloonSequence
{
    Inflating,
    Sinking,
}

internal enum PowampBodySegment
{
    BodyFast,
    BodySlow,
}

internal enum PowampContact
{
    Accepts,
    Refuses,
}

internal enum PowampHold
{
    Free,
    Grappled,
}

internal enum PowampMember
{
    Balloon,
    Body,
}

internal enum PowampSpikeSegment
{
    Flying,
    Delete,
}

internal enum PowampWiggleStop
{
    Never,
    WhenCentered,
}
