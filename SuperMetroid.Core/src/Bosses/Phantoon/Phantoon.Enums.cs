/*
 * Enumerations for the Phantoon fight: body hit areas, looks and visibility, the death and
 * figure-eight stages, the door changes, flame and part animation segments, and the pattern,
 * timer, wave and window choices. Each is numbered from zero in declaration order, so a new field
 * holds the first member, such as Black for the body look.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

internal enum PhantoonBodyHitArea
{
    SolidifyingCentre,
    WholeBody,
    EyeOnly,
}

public enum PhantoonBodyLookKind
{
    Black,
    Health,
    White,
    FadedOut,
}

public enum PhantoonBodyVisibility
{
    Shown,
    Hidden,
    Translucent,
}

/// <summary>
/// Hide is zero here, so a default request hides the body, unlike the baby Metroid request, whose
/// default asks for no change.
/// </summary>
public enum PhantoonBodyVisibilityRequest
{
    Hide,
    Show,
    HideForGood,
}

public enum PhantoonDeathStage
{
    Pixelating,
    FadingOut,
}

/// <summary>
/// PhantoonDoorChange and PhantoonDoorDraw have the same two members in the same order, so a cast
/// between them keeps the name.
/// </summary>
public enum PhantoonDoorChange
{
    FightDoor,
    RestoredDoor,
}

internal enum PhantoonDoorDraw
{
    FightDoor,
    RestoredDoor,
}

public enum PhantoonFigureEightStage
{
    EasingIn,
    Surging,
    Settling,
}

internal enum PhantoonFlameCue
{
    SpawnDrop,
    Delete,
}

internal enum PhantoonFlameSegment
{
    Burning,
    CasualHitGround,
    CasualResting,
    Dying,
    RainImpact,
    CasualFallingKindling,
    CasualFallingTeardrop,
    CasualFallingSputtering,
    StartingFlame,
    Delete,
    Drop,
}

internal enum PhantoonHitResponse
{
    Hurts,
    Passes,
    OpensVulnerableWindow,
    Swooping,
}

internal enum PhantoonPartCue
{
    PlayMaterializationSound,
    BeginEyeTracking,
    PickNewPattern,
    SpawnCasualFlame,
}

/// <summary>
/// The eight eye-looking segments run clockwise in 45-degree steps from EyeLookingUp, 6, to
/// EyeLookingUpLeft, 13, with EyeballCentered, 5, just before them.
/// </summary>
internal enum PhantoonPartSegment
{
    Body,
    EyeOpen,
    EyeClosed,
    EyeCloseAndPickNewPattern,
    EyeClose,
    EyeballCentered,
    EyeLookingUp,
    EyeLookingUpRight,
    EyeLookingRight,
    EyeLookingDownRight,
    EyeLookingDown,
    EyeLookingDownLeft,
    EyeLookingLeft,
    EyeLookingUpLeft,
    Tentacles,
    MouthSpawnFlame,
    MouthInitial,
}

public enum PhantoonPathDirection
{
    Forwards,
    Backwards,
}

public enum PhantoonPatternChoice
{
    FigureEight,
    FlameRain,
}

internal enum PhantoonSwoopTarget
{
    AboveSamus,
    DeathHeight,
}

public enum PhantoonTimerLength
{
    Short,
    Medium,
    Long,
}

public enum PhantoonWaveLength
{
    Short,
    Long,
}

public enum PhantoonWindowEnd
{
    EyeCloses,
    Swoop,
}
