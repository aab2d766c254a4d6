using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// The projectile animations' script, each event written as a cue between the
/// frames it separates.
/// </summary>
internal static partial class SpacePirateProjectileAnimations
{
    /// <summary>
    /// Holds every projectile segment's beats, which all SpacePirateProjectileAnimation instances
    /// share.
    /// </summary>
    internal static UnpausedAnimationSegments<SpacePirateProjectileSegment, EnemyProjectileFrameId, SpacePirateProjectileCue> Segments { get; }

    /// <summary>
    /// Maps each segment to where its play begins. Every segment passed to
    /// SpacePirateProjectileAnimation needs an entry here.
    /// </summary>
    internal static IReadOnlyDictionary<SpacePirateProjectileSegment, Animation<SpacePirateProjectileSegment>> StartingAt { get; }

    /// <summary>
    /// The laser and the claw look the same whichever way they fly; the direction lives in the
    /// projectile's motion. Both play once and hold their last beat.
    /// </summary>
    static SpacePirateProjectileAnimations()
    {
        Segments = new(new Dictionary<SpacePirateProjectileSegment, AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Unpaused[]>
        {
            [SpacePirateProjectileSegment.ClawThrowingLeft] = Claw(),
            [SpacePirateProjectileSegment.ClawThrowingRight] = Claw(),
            [SpacePirateProjectileSegment.LaserLeft] = Laser(),
            [SpacePirateProjectileSegment.LaserRight] = Laser(),
        });
        StartingAt = Enum.GetValues<SpacePirateProjectileSegment>().ToDictionary(
            segment => segment,
            segment => new Animation<SpacePirateProjectileSegment>([Segments.Whole(segment)], AnimationEnd.Holds));
    }

    /// <summary>
    /// The laser: a flare glinting, glowing and balling up, the fire cue, then the
    /// beam emerging, extending and lengthening, followed by the full-length flicker.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Unpaused[] Laser() =>
    [
        Show(EnemyProjectileFrameId.SpacePirateLaserFlareGlint, 2), // $F2,43,D2,43,F2,36
        Show(EnemyProjectileFrameId.SpacePirateLaserFlareGlow, 2), // $F2,2F,D2,2F,F2,36
        Show(EnemyProjectileFrameId.SpacePirateLaserFlareBall, 2), // $F2,1D,D2,1D,F2,36
        Cue(SpacePirateProjectileCueKind.FireLaser), // $DD,<laser-fire-spawn-nodes>,$FF
        Show(EnemyProjectileFrameId.SpacePirateLaserEmergingBright, 1), // $00,00,00
        Show(EnemyProjectileFrameId.SpacePirateLaserEmergingDim, 1), // $00,10,00
        Show(EnemyProjectileFrameId.SpacePirateLaserExtendingBright, 1), // $00,01,00
        Show(EnemyProjectileFrameId.SpacePirateLaserExtendingDim, 1), // $00,11,00
        Show(EnemyProjectileFrameId.SpacePirateLaserLengtheningBright, 1), // $01,03,01
        Show(EnemyProjectileFrameId.SpacePirateLaserLengtheningDim, 1), // $01,03,11
        .. LaserFlicker,
    ];

    /// <summary>
    /// This is a property, so each read builds a new array. The laser spreads it at its end so that
    /// the flicker follows the lengthening frames, alternating bright and dim one frame each.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Unpaused[] LaserFlicker =>
    [
        Show(EnemyProjectileFrameId.SpacePirateLaserFullLengthBright, 1), // $01,09,01
        Show(EnemyProjectileFrameId.SpacePirateLaserFullLengthDim, 1), // $01,09,11
    ];

    /// <summary>The claw: only the throw cue.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Unpaused[] Claw() =>
    [
        Cue(SpacePirateProjectileCueKind.ThrowClaw), // $DD,<spawn-claw-towards-target>,$FF
    ];

    /// <summary>The claw's turns, one frame each.</summary>
    private static AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Unpaused[] ClawSpin(
        params ReadOnlySpan<EnemyProjectileFrameId> turns) =>
        AnimationBeats<EnemyProjectileFrameId, SpacePirateProjectileCue>.Steady(1, turns);

    /// <summary>
    /// A frame beat carries its duration. The laser's three flare beats of 2 make 6 before its fire
    /// cue, and the six beats of 1 that follow make another 6.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Unpaused Show(
        EnemyProjectileFrameId frame, int duration) => new AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Frame(frame, duration);

    /// <summary>
    /// An event beat takes no duration and carries only the cue kind; the owner decides how to act
    /// on it.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Unpaused Cue(SpacePirateProjectileCueKind kind) =>
        new AnimationBeat<EnemyProjectileFrameId, SpacePirateProjectileCue>.Event(new SpacePirateProjectileCue(kind));
}
