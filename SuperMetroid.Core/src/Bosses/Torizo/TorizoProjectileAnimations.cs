/*
 * Builds the animation table for Torizo projectiles: each segment is a list of beats that show
 * frames for a number of updates, hold a frame, or raise a cue such as a sound or a signal like
 * StopMoving or Delete. Small helpers make each kind of beat, and the per-projectile builders use
 * them with right-facing frames from TorizoProjectileSide. The table in Segments is then turned
 * into ready animations: StartingAt gives one per segment, ContinueWith restarts one of them, and
 * Following joins several segments into a chain. The static properties depend on each other in
 * declaration order, so the bursts must stay above Segments, and Segments must stay above
 * StartingAt and the chained animations.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoProjectileAnimations
{
    /// <summary>
    /// Used by two rows of Segments, the ExplosionBurst segment and SuperMissileExploding, so both
    /// play the same expanding pictures and then delete the projectile.
    /// </summary>
    private static FlareBurst ExplosionBurst { get; } = FlareBurst.CreateHorizontalBurst(
        EnemyProjectileFrameId.TorizoProjectileExpanding,
        EnemyProjectileFrameId.TorizoProjectileExpanded,
        EnemyProjectileFrameId.TorizoProjectileExpandedLarge);

    /// <summary>
    /// Unlike the fired and flying sonic boom beats, this burst is built from fixed frame ids and
    /// does not take a side.
    /// </summary>
    private static FlareBurst SonicBoomBurst { get; } = FlareBurst.CreateHorizontalBurst(
        EnemyProjectileFrameId.TorizoSonicBoomSmall,
        EnemyProjectileFrameId.TorizoSonicBoomMedium,
        EnemyProjectileFrameId.TorizoSonicBoomLarge);

    /// <summary>
    /// Built from six frames rather than three, which gives the swipe a longer burst than the other
    /// horizontal ones.
    /// </summary>
    private static FlareBurst SwipeBurst { get; } = FlareBurst.CreateHorizontalBurst(
        EnemyProjectileFrameId.TorizoProjectileSmall,
        EnemyProjectileFrameId.TorizoProjectileMedium,
        EnemyProjectileFrameId.TorizoProjectileLarge,
        EnemyProjectileFrameId.TorizoProjectileCornerMedium,
        EnemyProjectileFrameId.TorizoProjectileCornerSmall,
        EnemyProjectileFrameId.TorizoProjectilePoint);

    /// <summary>
    /// Played only through BurstingThenDelete, so the eye beam burst always ends by deleting its
    /// projectile.
    /// </summary>
    private static FlareBurst EyeBeamBurst { get; } = FlareBurst.CreateHorizontalBurst(
        EnemyProjectileFrameId.TorizoEyeBeamBurstSmall,
        EnemyProjectileFrameId.TorizoEyeBeamBurstMedium,
        EnemyProjectileFrameId.TorizoEyeBeamBurstLarge);

    /// <summary>
    /// Used twice: ChozoOrbBursting plays it with no Delete cue, while the ChozoOrbBurst segment
    /// plays it and then deletes the projectile.
    /// </summary>
    private static FlareBurst ChozoOrbBurst { get; } = FlareBurst.CreateDiagonalBurst(
        EnemyProjectileFrameId.TorizoChozoOrbProjectileSmall,
        EnemyProjectileFrameId.TorizoChozoOrbProjectileLarge);

    /// <summary>
    /// Static initializers run in declaration order, so every burst this table reads must be
    /// declared above it or it would read null. The Dictionary constructor throws if two rows share
    /// a segment key, so each segment may appear only once. Every side-dependent builder here is
    /// called with TorizoProjectileSide.Right.
    /// </summary>
    internal static HidingUnpausedAnimationSegments<TorizoProjectileSegment, EnemyProjectileFrameId, TorizoProjectileCue> Segments { get; } =
        new(new Dictionary<TorizoProjectileSegment, IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[]>([
            Segment(TorizoProjectileSegment.ExplosionBurst, ExplosionBurst.BurstingThenDelete<TorizoProjectileCue>()),
            Segment(TorizoProjectileSegment.SonicBoomFired, SonicBoomFired(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.SonicBoomBurst, SonicBoomBurst.BurstingThenDelete<TorizoProjectileCue>()),
            Segment(TorizoProjectileSegment.SonicBoomFlying, SonicBoomFlying(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.SwipeBurst, SwipeBurst.BurstingThenDelete<TorizoProjectileCue>()),
            Segment(TorizoProjectileSegment.EyeBeamBurst, EyeBeamBurst.BurstingThenDelete<TorizoProjectileCue>()),
            Segment(TorizoProjectileSegment.ChozoOrbFired, [
                Cue(new TorizoProjectileCue.PlaySound(EnemySound.ShotTorizo)),
                Show(EnemyProjectileFrameId.TorizoChozoOrbProjectileRising, 2)]),
            Segment(TorizoProjectileSegment.ChozoOrbMoving, ChozoOrbMoving(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.ChozoOrbBursting, ChozoOrbBursting),
            Segment(TorizoProjectileSegment.ChozoOrbBurst, ChozoOrbBurst.BurstingThenDelete<TorizoProjectileCue>()),
            Segment(TorizoProjectileSegment.LandingDust, LandingDust(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.EggBouncing, EggBouncing(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.EggHatching, EggHatching(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.EggHatched, EggHatched),
            Segment(TorizoProjectileSegment.EggBreak, EggBreak(TorizoProjectileSide.Right, 38)),
            Segment(TorizoProjectileSegment.HatchlingCharging, HatchlingCharging(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.SuperMissileHeld, SuperMissileHeld(TorizoProjectileCueKind.AimSuperMissileTowardSamus)),
            Segment(TorizoProjectileSegment.SuperMissileThrown, [
                Cue(new TorizoProjectileCue.PlaySound(EnemySound.ShotTorizo)),
                Show(EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingForward, 16),
                Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.Follow))]),
            Segment(TorizoProjectileSegment.SuperMissileForeground, [
                Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.DrawInFront)),
                Show(EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingForward, 2)]),
            Segment(TorizoProjectileSegment.SuperMissileSpinning, SuperMissileSpinning(TorizoProjectileSide.Right)),
            Segment(TorizoProjectileSegment.SuperMissileExploding, ExplosionBurst.BurstingThenDelete<TorizoProjectileCue>()),
            Segment(TorizoProjectileSegment.Angel, [Show(EnemyProjectileFrameId.GoldenTorizoAngel, 2)]),
            Segment(TorizoProjectileSegment.StatueFragmentTopLeft, StatueFragment(EnemyProjectileFrameId.GoldenTorizoFragment1, 72)),
            Segment(TorizoProjectileSegment.StatueFragmentBottomLeft, StatueFragment(EnemyProjectileFrameId.GoldenTorizoFragment2, 74)),
            Segment(TorizoProjectileSegment.StatueFragmentTopRight, StatueFragment(EnemyProjectileFrameId.GoldenTorizoFragment3, 76)),
            Segment(TorizoProjectileSegment.StatueFragmentBottomRight, StatueFragment(EnemyProjectileFrameId.GoldenTorizoFragment4, 78)),
            Segment(TorizoProjectileSegment.SmallDustBurst, QuickBurst(FlareBurst.CreateVerticalBurst(
                EnemyProjectileFrameId.TorizoSmallDustBurstBig,
                EnemyProjectileFrameId.TorizoSmallDustBurstMedium,
                EnemyProjectileFrameId.TorizoSmallDustBurstSmall)))]));

    /// <summary>
    /// Distinct drops repeated values when two enum names share one underlying value, so each
    /// segment is passed to EachEnding only once; every resulting animation holds its last beat
    /// instead of looping.
    /// </summary>
    internal static IReadOnlyDictionary<TorizoProjectileSegment, Animation<TorizoProjectileSegment>> StartingAt { get; } =
        Segments.EachEnding(AnimationEnd.Holds, [.. Enum.GetValues<TorizoProjectileSegment>().Distinct()]);

    /// <summary>
    /// Throws KeyNotFoundException if the segment has no entry in StartingAt; otherwise playback
    /// resumes from the first beat of that segment's animation.
    /// </summary>
    internal static AnimationContinuation<TorizoProjectileSegment> ContinueWith(TorizoProjectileSegment animation) =>
        new(StartingAt[animation], AnimationPlace.StartOfAnimation);

    /// <summary>
    /// Plays the super missile explosion and then three statue fragments; the fragment order is the
    /// order listed, not the order of their rest times.
    /// </summary>
    internal static Animation<TorizoProjectileSegment> DroolFormingShort { get; } = Following(
        TorizoProjectileSegment.SuperMissileExploding,
        [TorizoProjectileSegment.StatueFragmentBottomRight, TorizoProjectileSegment.StatueFragmentTopLeft, TorizoProjectileSegment.StatueFragmentBottomLeft]);

    /// <summary>
    /// Same chain as DroolFormingShort, but it adds the top-right fragment first, giving four
    /// fragments after the explosion instead of three.
    /// </summary>
    internal static Animation<TorizoProjectileSegment> DroolFormingLong { get; } = Following(
        TorizoProjectileSegment.SuperMissileExploding,
        [TorizoProjectileSegment.StatueFragmentTopRight, TorizoProjectileSegment.StatueFragmentTopLeft, TorizoProjectileSegment.StatueFragmentBottomLeft, TorizoProjectileSegment.StatueFragmentBottomRight]);

    /// <summary>
    /// Because this is an expression-bodied property, it builds a new array on each access. It
    /// stops the orb and makes it persist and draw in front before the burst starts, and ends
    /// without a Delete cue.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] ChozoOrbBursting =>
        [
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.StopMoving)),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.PersistOnContactAndDrawInFront)),
            .. FlareBurst.Steady<TorizoProjectileCue>(ChozoOrbBurst, 4)
        ];

    /// <summary>
    /// The sound cue comes first, so it fires on the same update as the small frame; the two shown
    /// frames last 6 + 6 = 12 updates.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] SonicBoomFired(TorizoProjectileSide side) =>
        [
            Cue(new TorizoProjectileCue.PlaySound(EnemySound.TorizoSonicBoom)),
            Show(side.SonicBoomSmall, 6),
            Show(side.SonicBoomMedium, 6)
        ];

    /// <summary>
    /// A single held frame with no duration, so the large sonic boom stays on screen until
    /// something else changes the animation.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] SonicBoomFlying(TorizoProjectileSide side) =>
        [
            Hold(side.SonicBoomLarge)
        ];

    /// <summary>
    /// Holds the orb frame with no duration, so only a later change of segment moves the orb past
    /// this picture.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] ChozoOrbMoving(TorizoProjectileSide side) =>
        [
            Hold(side.ChozoOrb)
        ];

    /// <summary>
    /// A RaiseDust cue follows each of the first three puffs, so three cues fire in 4 + 4 + 4 + 4 =
    /// 16 updates, and the Delete cue comes after the faint puff.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] LandingDust(TorizoProjectileSide side) =>
        [
            Show(side.DustPuff, 4),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.RaiseDust)),
            Show(side.DustPuffSmall, 4),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.RaiseDust)),
            Show(side.DustPuffThin, 4),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.RaiseDust)),
            Show(side.DustPuffFaint, 4),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.Delete))
        ];

    /// <summary>
    /// The whole egg is held rather than timed, so the bounce lasts until the segment is replaced.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] EggBouncing(TorizoProjectileSide side) =>
        [
            Hold(side.EggWhole)
        ];

    /// <summary>
    /// StopMoving comes before the first frame, so the egg is still while it cracks, splits and
    /// hatches over 3 × 4 = 12 updates.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] EggHatching(TorizoProjectileSide side) =>
        [
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.StopMoving)),
            Show(side.EggCracked, 4),
            Show(side.EggSplitting, 4),
            Show(side.EggHatching, 4)
        ];

    /// <summary>
    /// Holds only cues and no frames, so the rising squeaks and the StartEggCharge signal fire
    /// together, with no update spent on a picture.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] EggHatched =>
        [
            Cue(new TorizoProjectileCue.PlaySound(EnemySound.RisingSqueaks)),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.StartEggCharge))
        ];

    /// <summary>
    /// ClawsLowered appears twice, so over the 4 × 6 = 24 updates the claws go raised, lowered,
    /// hunched, lowered.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] HatchlingCharging(TorizoProjectileSide side) =>
        [
            Show(side.HatchlingClawsRaised, 6),
            Show(side.HatchlingClawsLowered, 6),
            Show(side.HatchlingHunched, 6),
            Show(side.HatchlingClawsLowered, 6)
        ];

    /// <summary>
    /// With the 38 passed from the table, the hatchling takes 4 × 4 = 16 updates to collapse and
    /// stays flat for 38 more, 54 updates in all, before Delete.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] EggBreak(TorizoProjectileSide side, int remainsFlatUpdates) =>
        [
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.StopMoving)),
            Show(side.HatchlingCrumbling, 4),
            Show(side.HatchlingCollapsing, 4),
            Show(side.HatchlingSlumped, 4),
            Show(side.HatchlingRemains, 4),
            Show(side.HatchlingRemainsFlat, remainsFlatUpdates),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.Delete))
        ];

    /// <summary>
    /// The aim signal is a parameter so the caller chooses the cue; it fires after the downward
    /// pose has shown for 48 updates and just before ThrowSuperMissile.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] SuperMissileHeld(TorizoProjectileCueKind aim) =>
        [
            Show(EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingDown, 48),
            Cue(new TorizoProjectileCue.Signal(aim)),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.ThrowSuperMissile))
        ];

    /// <summary>
    /// One full turn is eight headings at 2 updates each, 16 updates. The straight up and straight
    /// down frames come from fixed ids, while the six slanted and level headings come from the
    /// side.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] SuperMissileSpinning(TorizoProjectileSide side) =>
        [
            Show(side.SuperMissileDownForward, 2),
            Show(side.SuperMissileForward, 2),
            Show(side.SuperMissileUpForward, 2),
            Show(EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingUp, 2),
            Show(side.SuperMissileUpBack, 2),
            Show(side.SuperMissileBack, 2),
            Show(side.SuperMissileDownBack, 2),
            Show(EnemyProjectileFrameId.GoldenTorizoSuperMissilePointingDown, 2)
        ];

    /// <summary>
    /// The fragment rests for restUpdates, then the impact sound and StartFragmentFall fire
    /// together, and it falls for 112 updates before Delete. For the top-left fragment that is 72 +
    /// 112 = 184 updates; the rest times 72, 74, 76 and 78 start the four falls two updates apart.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] StatueFragment(EnemyProjectileFrameId fragment, int restUpdates) =>
        [
            Show(fragment, restUpdates),
            Cue(new TorizoProjectileCue.PlaySound(EnemySound.BeamImpact)),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.StartFragmentFall)),
            Show(fragment, 112),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.Delete))
        ];

    /// <summary>
    /// Adds no Delete cue, unlike BurstingThenDelete, so the small dust burst's last beat is held
    /// by StartingAt rather than removing the projectile.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] QuickBurst(FlareBurst pictures)
    {
        // The five numbers are the pace values handed to FlareBurst.Paced, 2 + 2 + 3 + 3 + 2 = 12
        // updates in all.
        return FlareBurst.Paced<TorizoProjectileCue>(pictures, 2, 2, 3, 3, 2);
    }

    /// <summary>
    /// A Torizo burst plays its five pictures at 4 updates each, like the Chozo orb's, and then
    /// deletes the projectile.
    /// </summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] BurstingThenDelete<TCue>(this FlareBurst burst)
        where TCue : TorizoProjectileCue =>
        [
            .. FlareBurst.Steady<TorizoProjectileCue>(burst, 4),
            Cue(new TorizoProjectileCue.Signal(TorizoProjectileCueKind.Delete))
        ];

    /// <summary>Plays the segments in turn after the previous one, holding on the last.</summary>
    private static Animation<TorizoProjectileSegment> Following(TorizoProjectileSegment previous, TorizoProjectileSegment[] segments) =>
        new([Segments.Whole(previous), .. segments.Select(Segments.Whole)], AnimationEnd.Holds);

    /// <summary>One row of the segment table: a segment and the beats it plays.</summary>
    private static KeyValuePair<TorizoProjectileSegment, IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[]> Segment(
        TorizoProjectileSegment segment, IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>[] beats) =>
        new(segment, beats);

    /// <summary>
    /// A held frame carries no duration, so the animation stays on it until it is replaced.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.Unpaused Hold(EnemyProjectileFrameId frame) =>
        new AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.HeldFrame(frame);

    /// <summary>
    /// Unlike Hold, the frame is shown for a fixed number of updates and then playback moves to the
    /// next beat.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.Frame(frame, duration);

    /// <summary>
    /// Returns a hidden beat of the given duration instead of an unpaused frame beat.
    /// </summary>
    private static AnimationHiddenBeat<EnemyProjectileFrameId, TorizoProjectileCue> Hide(int duration) =>
        new(duration);

    /// <summary>
    /// Wraps the cue in an event beat so it can sit among frame beats; consecutive cues in the
    /// table appear one after another with no frame between them.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.Unpaused Cue(TorizoProjectileCue cue) =>
        new AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.Event(cue);

    /// <summary>
    /// Wraps a Signal of the given kind in a marker beat rather than an event beat, unlike Cue.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.Unpaused Mark(TorizoProjectileCueKind kind) =>
        new AnimationBeat<EnemyProjectileFrameId, TorizoProjectileCue>.Marker(new TorizoProjectileCue.Signal(kind));
}
