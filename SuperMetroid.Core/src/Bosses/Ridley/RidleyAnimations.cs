/*
 * Builds Ridley's body animations as timed frame beats mixed with cue events, then wires them into
 * playable sequences. A static constructor first fills Segments, which maps each body segment to
 * an array of beats. The beats come from per-side builders that take a Side frame set, so each
 * move is written once for both facings. It then fills StartingAt, which gives each segment the
 * sequence that plays after it. That sequence either loops, holds its last frame, or leads into
 * the standing loop. StartingWith is the lookup that callers use, and it reads only StartingAt.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyAnimations {
    /// <summary>
    /// The Standing duration is shared by both standing segments and both fireballing-end segments,
    /// so changing it retimes all four.
    /// </summary>
    private const int StandingDuration = 12;
    private const int LungeExtendedDuration = 80;
    private const int OpeningRoarDuration = 96;
    private const int DeathRoarDuration = 16;
    private const int BurstPauseDuration = 32;
    /// <summary>
    /// The burst's last shot holds its open-mouth frame for this long. The other shots use
    /// FireballShotDuration.
    /// </summary>
    private const int BurstTailDuration = 48;
    private const int FireballShotDuration = 5;
    private const int LiftoffPoseDuration = 17;

    /// <summary>
    /// Groups the five body poses for one facing, so each beat builder takes a Side and is called
    /// once with Left and once with Right.
    /// </summary>
    private readonly record struct Side(
        EnemyFrameId Standing,
        EnemyFrameId MouthHalfOpen,
        EnemyFrameId MouthOpen,
        EnemyFrameId LegsHalfExtended,
        EnemyFrameId LegsExtended
    ) {
        internal static Side Left { get; } = new(
            EnemyFrameId.RidleyBodyLeft,
            EnemyFrameId.RidleyBodyLeftMouthHalfOpen,
            EnemyFrameId.RidleyBodyLeftMouthOpen,
            EnemyFrameId.RidleyBodyLeftLegsHalfExtended,
            EnemyFrameId.RidleyBodyLeftLegsExtended);

        internal static Side Right { get; } = new(
            EnemyFrameId.RidleyBodyRight,
            EnemyFrameId.RidleyBodyRightMouthHalfOpen,
            EnemyFrameId.RidleyBodyRightMouthOpen,
            EnemyFrameId.RidleyBodyRightLegsHalfExtended,
            EnemyFrameId.RidleyBodyRightLegsExtended);
    }

    internal static AnimationSegments<RidleyBodySegment, EnemyFrameId, RidleyBodyCue> Segments { get; }
    internal static RidleyFacedAnimation Standing { get; }
    internal static RidleyFacedAnimation CeresLunge { get; }
    internal static RidleyFacedAnimation RetrieveBabyMetroid { get; }
    internal static RidleyFacedAnimation OpeningRoar { get; }
    internal static RidleyFacedAnimation DeathRoar { get; }
    internal static RidleyFacedAnimation Fireballing { get; }
    internal static RidleyFacedAnimation FireballingEnd { get; }
    internal static RidleyFacedAnimation TransitionToFlying { get; }
    /// <summary>
    /// Keyed by the segment an animation starts with. It is filled after Segments because each
    /// entry wraps segments through Segments.Whole.
    /// </summary>
    internal static Dictionary<RidleyBodySegment, Animation<RidleyBodySegment>> StartingAt { get; }

    /// <summary>
    /// Segments come first, since every StartingAt entry reads it. The lunge and the roars settle
    /// into standing; the retrieval holds its legs extended and the death roar its open mouth. A
    /// cut-short fireballing goes straight to its end segment, the same one a full volley leads into.
    /// </summary>
    static RidleyAnimations() {
        // The iterator builders Lunge and Settle are spread into arrays here. CeresLunge runs
        // Lunge then Settle, for 4+6+80 then 6+4, a total of 100. RetrieveBabyMetroid runs Lunge
        // alone for 90 and ends on the legs-extended pose.
        Segments = new(new Dictionary<RidleyBodySegment, AnimationBeat<EnemyFrameId, RidleyBodyCue>[]> {
            [RidleyBodySegment.StandingFacingLeft] = [Show(Side.Left.Standing, StandingDuration)],
            [RidleyBodySegment.StandingFacingRight] = [Show(Side.Right.Standing, StandingDuration)],
            [RidleyBodySegment.CeresLungeFacingLeft] = [.. Lunge(Side.Left, LungeExtendedDuration), .. Settle(Side.Left)],
            [RidleyBodySegment.CeresLungeFacingRight] = [.. Lunge(Side.Right, LungeExtendedDuration), .. Settle(Side.Right)],
            [RidleyBodySegment.RetrieveBabyMetroidFacingLeft] = [.. Lunge(Side.Left, LungeExtendedDuration)],
            [RidleyBodySegment.RetrieveBabyMetroidFacingRight] = [.. Lunge(Side.Right, LungeExtendedDuration)],
            [RidleyBodySegment.OpeningRoarFacingLeft] = OpeningRoarBeats(Side.Left),
            [RidleyBodySegment.OpeningRoarFacingRight] = OpeningRoarBeats(Side.Right),
            [RidleyBodySegment.DeathRoarFacingLeft] = DeathRoarBeats(Side.Left),
            [RidleyBodySegment.DeathRoarFacingRight] = DeathRoarBeats(Side.Right),
            [RidleyBodySegment.TurnFromLeftToRight] = Turn(Side.Left.Standing, HorizontalDirection.Right, Side.Right.Standing),
            [RidleyBodySegment.TurnFromRightToLeft] = Turn(Side.Right.Standing, HorizontalDirection.Left, Side.Left.Standing),
            [RidleyBodySegment.FireballingFacingLeft] = FireballingBeats(Side.Left, []),
            [RidleyBodySegment.FireballingEndFacingLeft] = [Show(Side.Left.Standing, StandingDuration)],
            [RidleyBodySegment.FireballingFacingRight] = FireballingBeats(Side.Right, []),
            [RidleyBodySegment.FireballingEndFacingRight] = [Show(Side.Right.Standing, StandingDuration)],
            [RidleyBodySegment.TransitionToFlyingFacingLeft] = TransitionToFlyingBeats(Side.Left, new(-2, -2), new(-2, -4)),
            [RidleyBodySegment.TransitionToFlyingFacingRight] = TransitionToFlyingBeats(Side.Right, new(2, -2), new(2, -4)),
        });
        Standing = new(RidleyBodySegment.StandingFacingLeft, RidleyBodySegment.StandingFacingRight);
        CeresLunge = new(RidleyBodySegment.CeresLungeFacingLeft, RidleyBodySegment.CeresLungeFacingRight);
        RetrieveBabyMetroid = new(RidleyBodySegment.RetrieveBabyMetroidFacingLeft, RidleyBodySegment.RetrieveBabyMetroidFacingRight);
        OpeningRoar = new(RidleyBodySegment.OpeningRoarFacingLeft, RidleyBodySegment.OpeningRoarFacingRight);
        DeathRoar = new(RidleyBodySegment.DeathRoarFacingLeft, RidleyBodySegment.DeathRoarFacingRight);
        Fireballing = new(RidleyBodySegment.FireballingFacingLeft, RidleyBodySegment.FireballingFacingRight);
        FireballingEnd = new(RidleyBodySegment.FireballingEndFacingLeft, RidleyBodySegment.FireballingEndFacingRight);
        TransitionToFlying = new(RidleyBodySegment.TransitionToFlyingFacingLeft, RidleyBodySegment.TransitionToFlyingFacingRight);
        // Only the turns get entries here, because they are not tied to one facing. Each turn
        // leads into standing on the side it turns toward.
        StartingAt = new() {
            [RidleyBodySegment.TurnFromLeftToRight] = IntoStanding(RidleyBodySegment.TurnFromLeftToRight, RidleyBodySegment.StandingFacingRight),
            [RidleyBodySegment.TurnFromRightToLeft] = IntoStanding(RidleyBodySegment.TurnFromRightToLeft, RidleyBodySegment.StandingFacingLeft),
        };
        // Adds the same set of entries for each facing. Every segment placed in Segments ends up
        // with an entry.
        foreach (RidleyFacing facing in new[] { RidleyFacing.Left, RidleyFacing.Right }) {
            RidleyBodySegment standing = Standing.For(facing);
            // Standing is the only sequence that loops its own segment. The IntoStanding entries
            // and the fireballing entry lead into this segment as their follow-up.
            StartingAt[standing] = Animation<RidleyBodySegment>.Looping([Segments.Whole(standing)]);
            StartingAt[CeresLunge.For(facing)] = IntoStanding(CeresLunge.For(facing), standing);
            StartingAt[RetrieveBabyMetroid.For(facing)] = new([Segments.Whole(RetrieveBabyMetroid.For(facing))], AnimationEnd.Holds);
            StartingAt[OpeningRoar.For(facing)] = IntoStanding(OpeningRoar.For(facing), standing);
            StartingAt[DeathRoar.For(facing)] = new([Segments.Whole(DeathRoar.For(facing))], AnimationEnd.Holds);
            // A full volley plays the fireballing segment, then its end segment, then standing.
            // Starting at FireballingEnd, as a cut-short volley can, skips only the volley part.
            StartingAt[Fireballing.For(facing)] = Animation<RidleyBodySegment>.LeadingInto(
                [Segments.Whole(Fireballing.For(facing)), Segments.Whole(FireballingEnd.For(facing))], [Segments.Whole(standing)]);
            StartingAt[FireballingEnd.For(facing)] = IntoStanding(FireballingEnd.For(facing), standing);
            StartingAt[TransitionToFlying.For(facing)] = new([Segments.Whole(TransitionToFlying.For(facing))], AnimationEnd.Holds);
        }
    }

    /// <summary>
    /// Wraps one whole segment and gives the side's standing segment as what comes next.
    /// </summary>
    private static Animation<RidleyBodySegment> IntoStanding(RidleyBodySegment segment, RidleyBodySegment standing)
        => Animation<RidleyBodySegment>.LeadingInto([Segments.Whole(segment)], [Segments.Whole(standing)]);

    /// <summary>
    /// This uses the Dictionary indexer, so a segment with no StartingAt entry throws
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<RidleyBodySegment> StartingWith(RidleyBodySegment segment) => StartingAt[segment];

    /// <summary>
    /// Each claw-height cue comes just before the frame whose pose it matches, so the height
    /// changes when that pose appears. Frames last 4 and 6, plus the given extended duration.
    /// </summary>
    private static IEnumerable<AnimationBeat<EnemyFrameId, RidleyBodyCue>> Lunge(Side side, int extendedDuration) {
        yield return Feet(RidleyClawHeight.Standing);
        yield return Show(side.Standing, 4);
        yield return Feet(RidleyClawHeight.LegsHalfExtended);
        yield return Show(side.LegsHalfExtended, 6);
        yield return Feet(RidleyClawHeight.LegsExtended);
        yield return Show(side.LegsExtended, extendedDuration);
    }

    /// <summary>
    /// Mirrors the lunge in reverse, from half-extended back to standing, with the claw height
    /// again cued before each frame.
    /// </summary>
    private static IEnumerable<AnimationBeat<EnemyFrameId, RidleyBodyCue>> Settle(Side side) {
        yield return Feet(RidleyClawHeight.LegsHalfExtended);
        yield return Show(side.LegsHalfExtended, 6);
        yield return Feet(RidleyClawHeight.Standing);
        yield return Show(side.Standing, 4);
    }

    /// <summary>
    /// The Roar cue comes after a 6-long standing frame, and StopRoaring comes before a final
    /// 1-long standing frame. The frames total 6+8+96+8+1 = 119.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue>[] OpeningRoarBeats(Side side) => [
        Show(side.Standing, 6),
        Cue(RidleyBodyCueKind.Roar),
        Show(side.MouthHalfOpen, 8),
        Show(side.MouthOpen, OpeningRoarDuration),
        Show(side.MouthHalfOpen, 8),
        Cue(RidleyBodyCueKind.StopRoaring),
        Show(side.Standing, 1)
    ];

    /// <summary>
    /// Ends on the open-mouth frame with StopRoaring as the last beat, which its Holds ending keeps
    /// in place. The frames total 6+8+16 = 30.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue>[] DeathRoarBeats(Side side) => [
        Show(side.Standing, 6),
        Cue(RidleyBodyCueKind.Roar),
        Show(side.MouthHalfOpen, 8),
        Show(side.MouthOpen, DeathRoarDuration),
        Cue(RidleyBodyCueKind.StopRoaring)
    ];

    /// <summary>
    /// FaceForward comes before any frame and the Flip cue comes after 1+8 = 9 of the turn's 11.
    /// The second forward frame and the new side's standing frame follow the flip.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue>[] Turn(EnemyFrameId from, HorizontalDirection flip, EnemyFrameId to) => [
        Cue(RidleyBodyCueKind.FaceForward),
        Show(from, 1),
        Show(EnemyFrameId.RidleyBodyForward, 8),
        Cue(new RidleyBodyCue.Flip(flip)),
        Show(EnemyFrameId.RidleyBodyForward, 1),
        Show(to, 1)
    ];

    /// <summary>
    /// MayCutFireballingShort is cued before the opening 8-long standing frame and again before the
    /// pause between bursts. Any beforeSecondBurst beats are spliced in after that pause. With
    /// nothing spliced in, the frames total 8+81+32+81 = 202.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue>[] FireballingBeats(Side side, AnimationBeat<EnemyFrameId, RidleyBodyCue>[] beforeSecondBurst) => [
        Cue(RidleyBodyCueKind.MayCutFireballingShort),
        Show(side.Standing, 8),
        .. Burst(side),
        Cue(RidleyBodyCueKind.MayCutFireballingShort),
        Show(side.Standing, BurstPauseDuration),
        .. beforeSecondBurst,
        .. Burst(side)
    ];

    /// <summary>
    /// Each burst fires four shots, and only the first spawns a fireball with afterburn. The frames
    /// total 8+2+5+5+5+48+8 = 81.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue>[] Burst(Side side) => [
        Cue(RidleyBodyCueKind.Roar),
        Show(side.MouthHalfOpen, 8),
        Show(side.MouthOpen, 2),
        .. Shot(side, RidleyBodyCueKind.SpawnFireballWithAfterburn, FireballShotDuration),
        .. Shot(side, RidleyBodyCueKind.SpawnFireballWithoutAfterburn, FireballShotDuration),
        .. Shot(side, RidleyBodyCueKind.SpawnFireballWithoutAfterburn, FireballShotDuration),
        .. Shot(side, RidleyBodyCueKind.SpawnFireballWithoutAfterburn, BurstTailDuration),
        Show(side.MouthHalfOpen, 8)
    ];

    /// <summary>
    /// AimFireball is cued before the spawn cue in each shot, and both come before the open-mouth
    /// frame is held for the given duration.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue>[] Shot(Side side, RidleyBodyCueKind spawn, int duration) => [
        Cue(RidleyBodyCueKind.AimFireball),
        Cue(spawn),
        Show(side.MouthOpen, duration)
    ];

    /// <summary>
    /// The two Move cues shift the body by the given hops before the half-extended and extended
    /// frames. Left passes x = -2 and right passes +2, with the same y. The frames total
    /// 3+4+5+17+17 = 46.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue>[] TransitionToFlyingBeats(Side side, Offset16<RoomPixels> firstHop, Offset16<RoomPixels> secondHop) => [
        Show(side.Standing, 3),
        Cue(new RidleyBodyCue.Move(firstHop)),
        Show(side.LegsHalfExtended, 4),
        Cue(new RidleyBodyCue.Move(secondHop)),
        Show(side.LegsExtended, 5),
        Cue(RidleyBodyCueKind.LiftOff),
        Show(side.LegsHalfExtended, LiftoffPoseDuration),
        Show(side.Standing, LiftoffPoseDuration)
    ];

    /// <summary>
    /// Wraps a claw height in a SetClawHeight cue so that builders can interleave it with frames.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue> Feet(RidleyClawHeight height)
        => Cue(new RidleyBodyCue.SetClawHeight(height));

    /// <summary>
    /// Plain cue kinds are wrapped as a Signal, then passed to the general event overload below.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, RidleyBodyCue> Cue(RidleyBodyCueKind kind)
        => Cue(new RidleyBodyCue.Signal(kind));

    private static AnimationBeat<EnemyFrameId, RidleyBodyCue> Cue(RidleyBodyCue cue)
        => new AnimationBeat<EnemyFrameId, RidleyBodyCue>.Event(cue);

    private static AnimationBeat<EnemyFrameId, RidleyBodyCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, RidleyBodyCue>.Frame(frame, duration);
}
