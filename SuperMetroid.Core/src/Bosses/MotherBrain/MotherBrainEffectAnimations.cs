/*
 * Builds the script for every Mother Brain effect projectile and decides how each script ends.
 * Segments maps each segment to an ordered list of beats. A Show beat displays a frame for a
 * duration. A Cue beat emits a MotherBrainEffectCue, such as a radius change, StopMoving or
 * Delete. StartingAt wraps each segment's whole beat list into an Animation that either holds or
 * loops. MotherBrainEffectAnimation indexes StartingAt by its segment and reads Segments through
 * its override.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainEffectAnimations {
    /// <summary>
    /// Within a list, a cue sits just before the frames it should govern. For example, in OnionRing
    /// each SetRadius step from 1 to 6 comes before its ring frame. The frame durations shrink 16,
    /// 10, 8, 7, 6, 5, for 52 in all, so the ring grows faster as it widens. Delete is always the
    /// final beat, so every earlier frame plays first. Bomb, Drool, EscapeDoorParticle and
    /// EscapeSubtitle have no Delete cue, so how they end is left to StartingAt. Worked totals:
    /// Bomb runs 6+5+4+3+2+2+3+4+5 = 34, and the small purple breath runs 82 before its two closing
    /// cues.
    /// </summary>
    internal static UnpausedAnimationSegments<MotherBrainEffectSegment, EnemyProjectileFrameId, MotherBrainEffectCue> Segments { get; }
        = new(new Dictionary<MotherBrainEffectSegment, AnimationBeat<EnemyProjectileFrameId, MotherBrainEffectCue>.Unpaused[]> {
            [MotherBrainEffectSegment.OnionRing] = [
                Cue(new MotherBrainEffectCue.SetRadius(new Extent16<RoomPixels>(1, 1))),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingForming, 16),
                Cue(new MotherBrainEffectCue.SetRadius(new Extent16<RoomPixels>(2, 2))),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingOpening, 10),
                Cue(new MotherBrainEffectCue.SetRadius(new Extent16<RoomPixels>(3, 3))),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingSpreading, 8),
                Cue(new MotherBrainEffectCue.SetRadius(new Extent16<RoomPixels>(4, 4))),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingGrowing, 7),
                Cue(new MotherBrainEffectCue.SetRadius(new Extent16<RoomPixels>(5, 5))),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingSwelling, 6),
                Cue(new MotherBrainEffectCue.SetRadius(new Extent16<RoomPixels>(6, 6))),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingFullSize, 5),
            ],
            [MotherBrainEffectSegment.OnionRingHit] = [
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.StopMoving)),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingFireballSmall, 5),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingFireballLarge, 5),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingFlamingRing, 5),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingFireballHuge, 5),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingWideRing, 5),
                Show(EnemyProjectileFrameId.MotherBrainBlueRingWideRingFading, 5),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.Delete)),
            ],
            [MotherBrainEffectSegment.Bomb] = [
                Show(EnemyProjectileFrameId.MotherBrainBombGlowRed, 6),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowOrangeRight, 5),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowYellowRight, 4),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowYellowTop, 3),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowOrangeCenter, 2),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowYellowBottom, 2),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowYellowLeft, 3),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowOrangeLeft, 4),
                Show(EnemyProjectileFrameId.MotherBrainBombGlowRedDim, 5),
            ],
            [MotherBrainEffectSegment.RainbowBeamCharging] = [
                Show(EnemyProjectileFrameId.MotherBrainRainbowChargeSparksSpread, 5),
                Show(EnemyProjectileFrameId.MotherBrainRainbowChargeSparksClosing, 5),
                Show(EnemyProjectileFrameId.MotherBrainRainbowChargeStreaksClosing, 5),
                Show(EnemyProjectileFrameId.MotherBrainRainbowChargeStreaksNear, 5),
                Show(EnemyProjectileFrameId.MotherBrainRainbowChargeStreaksGathered, 5),
                Show(EnemyProjectileFrameId.MotherBrainRainbowChargeStreaksAndFireballs, 5),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.Delete)),
            ],
            [MotherBrainEffectSegment.Drool] = [
                Show(EnemyProjectileFrameId.MotherBrainDroolSpeck, 10),
                Show(EnemyProjectileFrameId.MotherBrainDroolBead, 10),
                Show(EnemyProjectileFrameId.MotherBrainDroolHanging, 10),
                Show(EnemyProjectileFrameId.MotherBrainDroolStretching, 10),
                Show(EnemyProjectileFrameId.MotherBrainDroolStrand, 10),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.ReleaseDrool)),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.DropDrool)),
                Show(EnemyProjectileFrameId.MotherBrainDroolDrop, 10),
            ],
            [MotherBrainEffectSegment.DroolHitFloor] = [
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.StopMoving)),
                Show(EnemyProjectileFrameId.MotherBrainDroolSplashRising, 10),
                Show(EnemyProjectileFrameId.MotherBrainDroolSplashScattered, 10),
                Show(EnemyProjectileFrameId.MotherBrainDroolSplashFlat, 10),
                Show(EnemyProjectileFrameId.MotherBrainDroolSplashFaint, 10),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.Delete)),
            ],
            [MotherBrainEffectSegment.EscapeDoorParticle] = [
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisEdgeTurned0, 1),
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisFaceTurned0, 1),
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisEdgeTurned90, 1),
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisFaceTurned90, 1),
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisEdgeTurned180, 3),
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisFaceTurned180, 3),
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisEdgeTurned270, 4),
                Show(EnemyProjectileFrameId.MotherBrainEscapeDoorDebrisFaceTurned270, 4),
            ],
            [MotherBrainEffectSegment.PurpleBreathBig] = [
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.StopMoving)),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargePuff, 8),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargePlume, 8),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargePlumeLong, 9),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargePlumeFull, 9),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargeDispersing, 10),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargeThinning, 10),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargeFading, 11),
                Show(EnemyProjectileFrameId.MotherBrainBreathLargeFaint, 11),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.Delete)),
            ],
            [MotherBrainEffectSegment.PurpleBreathSmall] = [
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.StopMoving)),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallPuff, 8),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallPuffGrowing, 8),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallCloud, 10),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallCloudLong, 10),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallDispersing, 11),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallThinning, 11),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallFading, 12),
                Show(EnemyProjectileFrameId.MotherBrainBreathSmallFaint, 12),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.EndSmallPurpleBreath)),
                Cue(new MotherBrainEffectCue.Signal(MotherBrainEffectCueKind.Delete)),
            ],
            [MotherBrainEffectSegment.EscapeSubtitle] = [
                Show(EnemyProjectileFrameId.MotherBrainEscapeSubtitle, 1),
            ],
        });

    /// <summary>
    /// The eight segments in the first array end with AnimationEnd.Holds. Bomb and
    /// EscapeDoorParticle go through Animation.Looping instead, so they repeat their 34- and
    /// 18-long cycles. Each animation holds a single piece, Segments.Whole(segment), that is, the
    /// full beat list. ToDictionary throws on a duplicate key, so a segment may appear in only one
    /// of the two arrays. All ten keys of Segments are listed here; leaving one out would make the
    /// MotherBrainEffectAnimation constructor's lookup throw. This initializer is written after
    /// Segments in the same file, so Segments is already assigned when Whole is called.
    /// </summary>
    internal static IReadOnlyDictionary<MotherBrainEffectSegment, Animation<MotherBrainEffectSegment>> StartingAt { get; }
        = new[] {
            MotherBrainEffectSegment.OnionRing,
            MotherBrainEffectSegment.OnionRingHit,
            MotherBrainEffectSegment.RainbowBeamCharging,
            MotherBrainEffectSegment.Drool,
            MotherBrainEffectSegment.DroolHitFloor,
            MotherBrainEffectSegment.PurpleBreathBig,
            MotherBrainEffectSegment.PurpleBreathSmall,
            MotherBrainEffectSegment.EscapeSubtitle,
        }
            .Select(segment => KeyValuePair.Create(segment, new Animation<MotherBrainEffectSegment>([Segments.Whole(segment)], AnimationEnd.Holds)))
            .Concat(new[] {
                MotherBrainEffectSegment.Bomb,
                MotherBrainEffectSegment.EscapeDoorParticle,
            }.Select(segment => KeyValuePair.Create(segment, Animation<MotherBrainEffectSegment>.Looping([Segments.Whole(segment)]))))
            .ToDictionary();

    /// <summary>
    /// Wraps a frame and its duration as a Frame beat, typed as the Unpaused beat the Segments
    /// arrays hold. No check is made on the duration here; the values used run from 1 to 16. For
    /// example, Show(MotherBrainBombGlowRed, 6) is the first 6 of the Bomb cycle's 34.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, MotherBrainEffectCue>.Unpaused Show(EnemyProjectileFrameId frame, int duration)
        => new AnimationBeat<EnemyProjectileFrameId, MotherBrainEffectCue>.Frame(frame, duration);

    /// <summary>
    /// Wraps a cue as an Event beat, which carries no duration of its own. Cues listed back to back
    /// with no frame between them stay in the order written, as in ReleaseDrool before DropDrool,
    /// and EndSmallPurpleBreath before Delete. The same helper carries both SetRadius values and
    /// Signal kinds, because both are MotherBrainEffectCue.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, MotherBrainEffectCue>.Unpaused Cue(MotherBrainEffectCue cue)
        => new AnimationBeat<EnemyProjectileFrameId, MotherBrainEffectCue>.Event(cue);
}
