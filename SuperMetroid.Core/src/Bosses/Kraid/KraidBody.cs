/*
 * Enumerations for the Kraid fight: the animation segments of his parts, the phases of his rise,
 * the order of platform crumbles as he sinks, the phases after he has sunk, the scroll layout and
 * the room tile changes. Each is an int enum numbered from zero in declaration order, so a new
 * field holds the first member.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

public enum KraidPartSegment
{
    FootInitial,
    FootNeutral,
    FootWalkingForward,
    FootLungeForward,
    FootWalkingBackward,
    ArmNormal,
    ArmNormalPause,
    ArmSlow,
    ArmRisingOrSinking,
    ArmDyingOrPreparingToLunge,
    LintInitial,
    LintPostGrowth,
    NailLoop,
}

public enum KraidRisePhase
{
    RestrictSamusToFirstScreen,
    ShowBody,
    StartQuakeAndMusic,
    SlowRocks,
    FastRocks,
    RaiseBody,
}

public enum KraidSinkStep
{
    CrumbleLeftPlatformLeft,
    CrumbleRightPlatformMiddle,
    CrumbleRightPlatformLeft,
    CrumbleLeftPlatformRight,
    CrumbleLeftPlatformMiddle,
    CrumbleRightPlatformRight,
}

public enum KraidSunkPhase
{
    HideBody,
    WaitBeforeFadeIn,
    FadeInBackground,
    Finished,
}

internal enum KraidScrollLayout
{
    Initial,
    Grown,
}

public enum KraidRoomMutation
{
    CrumbleCeilingAtLeftEdge,
    CrumblePlatformInOddColumn,
    CrumbleCeilingInOddColumn,
    CrumblePlatformInEvenColumn,
    CrumbleCeilingInEvenColumn,
    ClearCeiling,
    ClearSpikes,
    CrumbleSpikes,
    /// <summary>
    /// This alias has the same value as CrumbleSpikes, so a switch on this type cannot have a case
    /// for both names.
    /// </summary>
    CrumbleFirstSpikeColumnsIntoPlatform = CrumbleSpikes,
}
