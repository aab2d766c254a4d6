/*
 * Builds the animation data for room effect actors. One table maps each segment key to its beats
 * in play order, with durations in ticks. A second table picks, for each actor kind, how those
 * segments play: once, looping, held, or as an opening that leads into a repeating cycle. The
 * second table reads the first through Segments.Whole while the type initializes, so Segments must
 * be built first. It is, because static initializers in one file run in text order, and moving
 * StartingAt above Segments would break that. Callers get a kind's animation through StartingWith.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Enemies.EffectActors;

/// <summary>
/// Animation segments for the room effect actors (foam, explosions, dust, smoke, bubbles,
/// electricity, shells and hit bursts), and the animation each kind of actor starts with.
/// </summary>
internal static partial class RoomEffectActorAnimations {
    /// <summary>
    /// Each value is a beat array played from index 0, and a beat's number is how many ticks its
    /// picture stays up. For example, DraygonFoam runs 6+6+7+7+8+8+9+9 = 60 ticks, and
    /// NuclearWaffleBody runs 12 beats of 3 = 36 ticks per loop. ShortBigDustCloud reuses the first
    /// four BigDustCloud frames at 2 ticks each, 8 ticks in all, against 40 ticks for the full
    /// cloud. Keys are set through the indexer, so a repeated key silently replaces the earlier
    /// array instead of throwing. Electricity and shell beats that show PointAtOrigin act as the
    /// empty frame between flashes.
    /// </summary>
    internal static UnpausedAnimationSegments<RoomEffectActorSegment, RoomEffectActorPicture, NoAnimationCue> Segments { get; } = new(
        new Dictionary<RoomEffectActorSegment, AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[]> {
            [RoomEffectActorSegment.Of(RoomEffectActorKind.DraygonFoam)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorDraygonFoamBubbling, 6),
                Show(EnemyFrameId.EffectActorDraygonFoamFrothing, 6),
                Show(EnemyFrameId.EffectActorDraygonFoamSwelling, 7),
                Show(EnemyFrameId.EffectActorDraygonFoamBillowing, 7),
                Show(EnemyFrameId.EffectActorDraygonFoamBreaking, 8),
                Show(EnemyFrameId.EffectActorDraygonFoamScattering, 8),
                Show(EnemyFrameId.EffectActorDraygonFoamDispersing, 9),
                Show(EnemyFrameId.EffectActorDraygonFoamVanishing, 9),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.SmallExplosion)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorSmallExplosionSpark, 4),
                Show(EnemyFrameId.EffectActorSmallExplosionFireball, 6),
                Show(EnemyFrameId.EffectActorSmallExplosionFlash, 5),
                Show(EnemyFrameId.EffectActorSmallExplosionBurst, 5),
                Show(EnemyFrameId.EffectActorSmallExplosionRing, 5),
                Show(EnemyFrameId.EffectActorSmallExplosionScattering, 6),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.DudShot)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorDudShotDot, 4),
                Show(EnemyFrameId.EffectActorDudShotSpark, 4),
                Show(EnemyFrameId.EffectActorDudShotFlash, 4),
                Show(EnemyFrameId.EffectActorDudShotRing, 4),
                Show(EnemyFrameId.EffectActorDudShotThinRing, 4),
                Show(EnemyFrameId.EffectActorDudShotFadingRing, 4),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.SmokePuff)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorSmallDudShotPuff, 5),
                Show(EnemyFrameId.EffectActorSmallDudShotSmoke, 5),
                Show(EnemyFrameId.EffectActorSmallDudShotSmokeRising, 5),
                Show(EnemyFrameId.EffectActorSmallDudShotSmokeRisen, 5),
                Show(EnemyFrameId.EffectActorSmallDudShotSmokeFading, 5),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.RisingDustPuff)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorSmallDudShotPuff, 3),
                Show(EnemyFrameId.EffectActorSpacePirateLandingDustPuff, 3),
                Show(EnemyFrameId.EffectActorSpacePirateLandingDustPuffRising, 3),
                Show(EnemyFrameId.EffectActorSpacePirateLandingDustPuffRisen, 3),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.Smoke)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorSmokeLow, 8),
                Show(EnemyFrameId.EffectActorSmokeRising, 8),
                Show(EnemyFrameId.EffectActorSmokeRisen, 8),
                Show(EnemyFrameId.EffectActorSmokeFading, 8),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.BigExplosion)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorBigExplosionFireball, 5),
                Show(EnemyFrameId.EffectActorBigExplosionFlash, 5),
                Show(EnemyFrameId.EffectActorBigExplosionBurst, 5),
                Show(EnemyFrameId.EffectActorBigExplosionRing, 5),
                Show(EnemyFrameId.EffectActorBigExplosionWideRing, 5),
                Show(EnemyFrameId.EffectActorBigExplosionFadingRing, 5),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.ShortBigDustCloud)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorBigDustCloudPuff, 2),
                Show(EnemyFrameId.EffectActorBigDustCloudSwelling, 2),
                Show(EnemyFrameId.EffectActorBigDustCloudSwollen, 2),
                Show(EnemyFrameId.EffectActorBigDustCloudBillowing, 2),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.BigDustCloud)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorBigDustCloudPuff, 5),
                Show(EnemyFrameId.EffectActorBigDustCloudSwelling, 5),
                Show(EnemyFrameId.EffectActorBigDustCloudSwollen, 5),
                Show(EnemyFrameId.EffectActorBigDustCloudBillowing, 5),
                Show(EnemyFrameId.EffectActorBigDustCloudFull, 5),
                Show(EnemyFrameId.EffectActorBigDustCloudThinning, 5),
                Show(EnemyFrameId.EffectActorBigDustCloudFading, 5),
                Show(EnemyFrameId.EffectActorBigDustCloudWisps, 5),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.DraygonBreathBubbles)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesForming, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesSwelling, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesBillowing, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesRising, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesLifting, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesThinning, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesScattering, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesDispersing, 3),
                Show(EnemyFrameId.EffectActorDraygonBreathBubblesVanishing, 3),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.NuclearWaffleBody)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned0, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned45, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned90, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned135, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned180, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned225, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned0, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned45, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned270, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned135, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned180, 3),
                Show(EnemyFrameId.EffectActorNuclearWaffleBodyTurned315, 3),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.NuclearWaffleRightExplosion)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorNuclearWaffleRightExplosionEmber, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleRightExplosionBall, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleRightExplosionSwelling, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleRightExplosionGlowing, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleRightExplosionBursting, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleRightExplosionScattering, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleRightExplosionScattered, 2),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.NuclearWaffleLeftExplosion)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorNuclearWaffleLeftExplosionEmber, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleLeftExplosionBall, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleLeftExplosionSwelling, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleLeftExplosionGlowing, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleLeftExplosionBursting, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleLeftExplosionScattering, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleLeftExplosionScattered, 2),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.NuclearWaffleSplash)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorNuclearWaffleSplashSpurting, 4),
                Show(EnemyFrameId.EffectActorNuclearWaffleSplashStreaming, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleSplashBursting, 2),
                Show(EnemyFrameId.EffectActorNuclearWaffleSplashScattered, 2),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.FallingSparkTrail)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorFallingSparkTrailBright, 3),
                Show(EnemyFrameId.EffectActorFallingSparkTrailTwinkling, 3),
                Show(EnemyFrameId.EffectActorFallingSparkTrailDimming, 3),
                Show(EnemyFrameId.EffectActorFallingSparkTrailFading, 3),
            },
            // The electricity plays this opening once and then repeats its cycle.
            [RoomEffectActorSegment.Of(RoomEffectActorKind.MetroidElectricity)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleArched, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleKnotted, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleFlat, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleArched, 1),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleFlat, 3),
                Show(EnemyFrameId.PointAtOrigin, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightForkHooked, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightForkBent, 5),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightForkZigzag, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightForkBent, 1),
                Show(EnemyFrameId.PointAtOrigin, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityLeftArcArched, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityLeftArcKnotTip, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityLeftArcFlat, 4),
                Show(EnemyFrameId.PointAtOrigin, 7),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkHooked, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkBent, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkZigzag, 1),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkBent, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkZigzag, 3),
                Show(EnemyFrameId.PointAtOrigin, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadBoltHooked, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadBoltBent, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadBoltZigzag, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadBoltHooked, 3),
                Show(EnemyFrameId.PointAtOrigin, 1),
                Show(EnemyFrameId.EffectActorMetroidElectricityRightArcArched, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityRightArcKnotted, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityRightArcFlat, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityRightArcKnotted, 2),
                Show(EnemyFrameId.PointAtOrigin, 7),
            },
            [RoomEffectActorSegment.MetroidElectricityCycle] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightCrackleArched, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightCrackleKnotted, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightCrackleFlat, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightCrackleArched, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightCrackleFlat, 1),
                Show(EnemyFrameId.PointAtOrigin, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadSparkForked, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadSparkKinked, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadSparkSlanted, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadSparkForked, 1),
                Show(EnemyFrameId.PointAtOrigin, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightCrackleArched, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightCrackleFlat, 4),
                Show(EnemyFrameId.PointAtOrigin, 32),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleArched, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleKnotted, 1),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleFlat, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftCrackleArched, 1),
                Show(EnemyFrameId.PointAtOrigin, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadBoltHooked, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadBoltBent, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityOverheadBoltZigzag, 5),
                Show(EnemyFrameId.PointAtOrigin, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkHooked, 2),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkBent, 1),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkZigzag, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperLeftForkHooked, 1),
                Show(EnemyFrameId.PointAtOrigin, 6),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightForkHooked, 3),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightForkBent, 4),
                Show(EnemyFrameId.EffectActorMetroidElectricityUpperRightForkZigzag, 2),
            },
            // The shell flickers between its shape and an empty frame: an opening run of
            // rounded and swollen flickers leads into a repeating rounded and peaked cycle.
            [RoomEffectActorSegment.Of(RoomEffectActorKind.MetroidShell)] =
                    [.. Flickering(EnemyFrameId.EffectActorMetroidShellRounded, 7),
                     .. Flickering(EnemyFrameId.EffectActorMetroidShellSwollen, 8),
                     .. Flickering(EnemyFrameId.EffectActorMetroidShellRounded, 1)],
            [RoomEffectActorSegment.MetroidShellCycle] =
                    [.. Flickering(EnemyFrameId.EffectActorMetroidShellRounded, 6),
                     .. Flickering(EnemyFrameId.EffectActorMetroidShellPeaked, 9)],
            [RoomEffectActorSegment.Of(RoomEffectActorKind.YappingMawBaseFacingDown)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Hold(EnemyFrameId.EffectActorYappingMawBaseFacingDown),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.YappingMawBaseFacingUp)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Hold(EnemyFrameId.EffectActorYappingMawBaseFacingUp),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.EvirFacingLeft)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorEvirFacingLeftLegsStretched, 10),
                Show(EnemyFrameId.EffectActorEvirFacingLeftLegsLowered, 10),
                Show(EnemyFrameId.EffectActorEvirFacingLeftLegsTucked, 10),
                Show(EnemyFrameId.EffectActorEvirFacingLeftLegsLowering, 10),
            },
            [RoomEffectActorSegment.Of(RoomEffectActorKind.EvirFacingRight)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Show(EnemyFrameId.EffectActorEvirFacingRightLegsStretched, 10),
                Show(EnemyFrameId.EffectActorEvirFacingRightLegsLowered, 10),
                Show(EnemyFrameId.EffectActorEvirFacingRightLegsTucked, 10),
                Show(EnemyFrameId.EffectActorEvirFacingRightLegsLowering, 10),
            },
            // The hit burst is drawn from projectile sprites.
            [RoomEffectActorSegment.Of(RoomEffectActorKind.HitBurst)] = new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                Burst(HitBurstSpriteDefinitions.Tight, 2),
                Burst(HitBurstSpriteDefinitions.Opening, 2),
                Burst(HitBurstSpriteDefinitions.Wide, 2),
                Burst(HitBurstSpriteDefinitions.Scattered, 2),
            },
        },
        RoomEffectActorSegment.All);

    /// <summary>
    /// Looks the kind up in StartingAt. A kind with no entry there makes the dictionary indexer
    /// throw KeyNotFoundException, not return a default animation. Callers get the shared animation
    /// built at type initialization, not a fresh one per call.
    /// </summary>
    internal static Animation<RoomEffectActorSegment> StartingWith(RoomEffectActorKind kind) =>
        StartingAt[kind];

    /// <summary>
    /// Equals the count of rounded flickers that opens the MetroidShell segment. Flickering turns
    /// each flicker into two one-tick beats, the frame and then PointAtOrigin, so 7 flickers last 7
    /// × 2 = 14 ticks before the swollen run starts.
    /// </summary>
    private const int ShellFirstFlickers = 7;

    /// <summary>
    /// Equals the count of swollen flickers in the shell's opening segment, 8 × 2 = 16 ticks. A
    /// single rounded flicker of 2 ticks follows them. That gives the whole opening (7 + 8 + 1) × 2
    /// = 32 ticks before LeadingInto hands over to MetroidShellCycle.
    /// </summary>
    private const int SwollenShellFlickers = 8;

    /// <summary>
    /// Equals the count of rounded flickers that starts each round of MetroidShellCycle, 6 × 2 = 12
    /// ticks. The cycle repeats, so this run comes back every round and never plays only once the
    /// way the opening does.
    /// </summary>
    private const int ShellCycleFlickers = 6;

    /// <summary>
    /// Equals the count of peaked flickers that closes each MetroidShellCycle round, 9 × 2 = 18
    /// ticks. With the 12 rounded ticks before them, one full cycle round takes 30 ticks.
    /// </summary>
    private const int StretchedShellCycleFlickers = 9;

    /// <summary>
    /// Built once, when the type is first used, from the segments above, so every animation here
    /// shares the same beat arrays. A new RoomEffectActorKind needs a segment in Segments and an
    /// entry here. Without the entry, StartingWith fails for that kind. The electricity and the
    /// shell use LeadingInto: their own segment plays once as an opening and then hands over to a
    /// separate cycle segment that repeats. Their cycle segments have no kind of their own, so they
    /// appear only as the second argument here and never as a starting segment. Which helper a kind
    /// uses decides how it ends. Once is for the one-shot effects, Looping for the waffle body and
    /// both Evir facings, and Still for the two yapping maw bases, whose segment is a single held
    /// beat.
    /// </summary>
    internal static IReadOnlyDictionary<RoomEffectActorKind, Animation<RoomEffectActorSegment>> StartingAt { get; } =
            new Dictionary<RoomEffectActorKind, Animation<RoomEffectActorSegment>> {
                [RoomEffectActorKind.DraygonFoam] = Once(RoomEffectActorKind.DraygonFoam),
                [RoomEffectActorKind.SmallExplosion] = Once(RoomEffectActorKind.SmallExplosion),
                [RoomEffectActorKind.DudShot] = Once(RoomEffectActorKind.DudShot),
                [RoomEffectActorKind.SmokePuff] = Once(RoomEffectActorKind.SmokePuff),
                [RoomEffectActorKind.RisingDustPuff] = Once(RoomEffectActorKind.RisingDustPuff),
                [RoomEffectActorKind.Smoke] = Once(RoomEffectActorKind.Smoke),
                [RoomEffectActorKind.BigExplosion] = Once(RoomEffectActorKind.BigExplosion),
                [RoomEffectActorKind.ShortBigDustCloud] = Once(RoomEffectActorKind.ShortBigDustCloud),
                [RoomEffectActorKind.BigDustCloud] = Once(RoomEffectActorKind.BigDustCloud),
                [RoomEffectActorKind.DraygonBreathBubbles] = Once(RoomEffectActorKind.DraygonBreathBubbles),
                [RoomEffectActorKind.NuclearWaffleBody] = Looping(RoomEffectActorKind.NuclearWaffleBody),
                [RoomEffectActorKind.NuclearWaffleRightExplosion] = Once(RoomEffectActorKind.NuclearWaffleRightExplosion),
                [RoomEffectActorKind.NuclearWaffleLeftExplosion] = Once(RoomEffectActorKind.NuclearWaffleLeftExplosion),
                [RoomEffectActorKind.NuclearWaffleSplash] = Once(RoomEffectActorKind.NuclearWaffleSplash),
                [RoomEffectActorKind.FallingSparkTrail] = Once(RoomEffectActorKind.FallingSparkTrail),
                [RoomEffectActorKind.MetroidElectricity] = Animation<RoomEffectActorSegment>
                    .LeadingInto([Segments.Whole(RoomEffectActorSegment.Of(RoomEffectActorKind.MetroidElectricity))],
                                 [Segments.Whole(RoomEffectActorSegment.MetroidElectricityCycle)]),
                [RoomEffectActorKind.MetroidShell] = Animation<RoomEffectActorSegment>
                    .LeadingInto([Segments.Whole(RoomEffectActorSegment.Of(RoomEffectActorKind.MetroidShell))],
                                 [Segments.Whole(RoomEffectActorSegment.MetroidShellCycle)]),
                [RoomEffectActorKind.YappingMawBaseFacingDown] = Still(RoomEffectActorKind.YappingMawBaseFacingDown),
                [RoomEffectActorKind.YappingMawBaseFacingUp] = Still(RoomEffectActorKind.YappingMawBaseFacingUp),
                [RoomEffectActorKind.EvirFacingLeft] = Looping(RoomEffectActorKind.EvirFacingLeft),
                [RoomEffectActorKind.EvirFacingRight] = Looping(RoomEffectActorKind.EvirFacingRight),
                [RoomEffectActorKind.HitBurst] = Once(RoomEffectActorKind.HitBurst),
            };

    /// <summary>
    /// Plays the kind's whole segment a single time and then ends with AnimationEnd.Stops. The
    /// effect's lifetime is therefore the segment's total ticks. For example, SmallExplosion runs
    /// 4+6+5+5+5+6 = 31 ticks, so changing any beat duration also changes how long the effect stays
    /// in the room.
    /// </summary>
    private static Animation<RoomEffectActorSegment> Once(RoomEffectActorKind actor) =>
        new([Segments.Whole(RoomEffectActorSegment.Of(actor))], AnimationEnd.Stops);

    /// <summary>
    /// Repeats the kind's whole segment from its first beat. The segment has no opening, so the
    /// first round and every later round are alike. For example, each Evir facing takes 4 beats of
    /// 10 ticks, 40 ticks per round.
    /// </summary>
    private static Animation<RoomEffectActorSegment> Looping(RoomEffectActorKind actor) =>
        Animation<RoomEffectActorSegment>.Looping(
                [Segments.Whole(RoomEffectActorSegment.Of(actor))]);

    /// <summary>
    /// Uses AnimationEnd.Holds, so the animation settles on its last beat rather than ending. The
    /// yapping maw segments each hold a single beat made by Hold, which has no duration, so the
    /// picture never changes. A segment with more beats given to Still would play through once and
    /// then stay on its final picture.
    /// </summary>
    private static Animation<RoomEffectActorSegment> Still(RoomEffectActorKind actor) =>
        new([Segments.Whole(RoomEffectActorSegment.Of(actor))],
                AnimationEnd.Holds);

    /// <summary>Alternates the frame with an empty one, one tick each, the given number of times.</summary>
    private static IEnumerable<AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused> Flickering(
            EnemyFrameId frame, int times) =>
            Enumerable.Repeat(
                    new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused[] {
                        Show(frame, 1),
                        Show(EnemyFrameId.PointAtOrigin, 1),
                    }, times
            ).SelectMany(flicker => flicker);

    /// <summary>A beat with no limit to its duration.</summary>
    private static AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused Hold(EnemyFrameId frame) =>
            new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.HeldFrame(RoomEffectActorPicture.OfEnemyFrame(frame));

    /// <summary>A beat that lasts a given number of ticks.</summary>
    private static AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused Show(EnemyFrameId frame, int duration) =>
            new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Frame(RoomEffectActorPicture.OfEnemyFrame(frame), duration);

    /// <summary>A hit-burst beat that lasts a given number of ticks.</summary>
    private static AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Unpaused Burst(ProjectileSpriteId sprite, int duration) =>
            new AnimationBeat<RoomEffectActorPicture, NoAnimationCue>.Frame(RoomEffectActorPicture.OfHitBurst(sprite), duration);
}
