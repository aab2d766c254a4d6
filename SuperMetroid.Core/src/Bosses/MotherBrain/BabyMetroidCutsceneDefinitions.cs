/*
 * Defines fixed values for the Baby Metroid cutscene (health levels, update counts, a screen line
 * and three release dust offsets) and a record that bundles the seven services its behavior needs.
 * The values are compile-time constants or a static list, so they hold no state and need no set-up
 * order.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Holds the Baby Metroid cutscene timings, health thresholds and release dust offsets.</summary>
internal static partial class BabyMetroidCutsceneDefinitions
{
    /// <summary>
    /// Plain integer constants; the values are fixed when the code is compiled and cannot change at
    /// run time.
    /// </summary>
    internal const int ArrivalHealth = 3200;
    internal const int ArrivalWaitUpdates = 249;
    internal const int CurveUpdates = 11;
    internal const int FaceApproachUpdates = 10;
    internal const int StopDrainingUpdates = 65;
    internal const int LetGoUpdates = 33;
    internal const int FinalChargeHealth = 320;
    internal const int FinalVolleyHealth = 79;
    internal const int OnionRingHitShake = 16;
    internal const int SamusRainbowAboveBaby = 16;
    internal const int SamusRainbowLongestHold = 10;
    internal const int FadeToBlackLineY = 0x80;
    internal const int FatalBlowShakeUpdates = 17;
    internal const int SamusThemeUpdates = 57;
    internal const int HyperBeamPreparationUpdates = 13;
    internal const int FadeToBlackStepUpdates = 9;
    internal const int DeathExplosionIntervalUpdates = 5;
    internal const int AfterFadeUpdates = 132;
    internal const int RainbowSomeMoreUpdates = 177;

    /// <summary>
    /// The offsets are symmetric about the origin: (-16,-8) on the left, (0,-16) directly above and
    /// (16,-8) on the right. The get-only auto-property returns the same list every time it is
    /// read.
    /// </summary>
    internal static IReadOnlyList<Offset16<RoomPixels>> ReleaseDustOffsets { get; } =
    [
        new(-16, -8), new(0, -16), new(16, -8)
    ];
}

/// <summary>Bundles the services the Baby Metroid cutscene behavior depends on.</summary>
internal sealed partial record BabyMetroidCutsceneBehaviorDependencies
{
    /// <summary>
    /// All seven properties are required. An object initializer that leaves any of them unset does
    /// not compile. Because this is a record, two instances are equal when every one of these
    /// members is equal.
    /// </summary>
    public required IEnemyLifecycle Lifecycle { get; init; }
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyAudioQueue Audio { get; init; }
    public required EnemyPlaces Places { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required MotherBrainEncounter MotherBrainEncounter { get; init; }
}
