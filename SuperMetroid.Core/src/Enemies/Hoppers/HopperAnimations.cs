/*
 * Builds the animation tables for sidehopper and dessgeega enemies, in small and large sizes, on
 * floor and ceiling. The static constructor builds each segment from the Jumping and Landed
 * helpers, which put cue events, sound cues and frames in a fixed order. It stores the segments in
 * Segments and wraps each one as a single-segment Animation in StartingAt, which callers read
 * through StartingWith. Jumping segments end on a held frame, while landed segments play a fixed
 * crouch sequence and then signal that the enemy is ready to hop.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Hoppers;

internal static partial class HopperAnimations
{
    /// <summary>
    /// Segment table built from the sixteen beat arrays in the static constructor; StartingAt draws
    /// from it.
    /// </summary>
    internal static AnimationSegments<HopperSegment, EnemyFrameId, HopperCue> Segments { get; }
    /// <summary>
    /// One animation per segment key, each holding only that key's segment and ending with
    /// AnimationEnd.Holds.
    /// </summary>
    internal static Dictionary<HopperSegment, Animation<HopperSegment>> StartingAt { get; }

    /// <summary>
    /// Uses the dictionary indexer, so a segment with no entry in StartingAt throws
    /// KeyNotFoundException instead of returning null.
    /// </summary>
    internal static Animation<HopperSegment> StartingWith(HopperSegment segment) => StartingAt[segment];

    static HopperAnimations()
    {
        // Sidehopper segments pass HopSound or LandSound. Dessgeega segments pass none, so their
        // params array is empty and their beat arrays hold only cue events and frames.
        var segments = new Dictionary<HopperSegment, AnimationBeat<EnemyFrameId, HopperCue>[]>
        {
            [HopperSegment.SidehopperFloorJumping] = Jumping(
                EnemyFrameId.SidehopperLegsStraight,
                HopSound),
            [HopperSegment.SidehopperFloorLanded] = Landed(
                EnemyFrameId.SidehopperLegsBent,
                EnemyFrameId.SidehopperLegsCrouched,
                LandSound),
            [HopperSegment.SidehopperCeilingJumping] = Jumping(
                EnemyFrameId.SidehopperOnCeilingLegsStraight,
                HopSound),
            [HopperSegment.SidehopperCeilingLanded] = Landed(
                EnemyFrameId.SidehopperOnCeilingLegsBent,
                EnemyFrameId.SidehopperOnCeilingLegsCrouched,
                LandSound),
            [HopperSegment.DessgeegaFloorJumping] = Jumping(
                EnemyFrameId.DessgeegaLegsStraight),
            [HopperSegment.DessgeegaFloorLanded] = Landed(
                EnemyFrameId.DessgeegaLegsBent,
                EnemyFrameId.DessgeegaLegsCrouched),
            [HopperSegment.DessgeegaCeilingJumping] = Jumping(
                EnemyFrameId.DessgeegaOnCeilingLegsStraight),
            [HopperSegment.DessgeegaCeilingLanded] = Landed(
                EnemyFrameId.DessgeegaOnCeilingLegsBent,
                EnemyFrameId.DessgeegaOnCeilingLegsCrouched),
            [HopperSegment.LargeSidehopperFloorJumping] = Jumping(
                EnemyFrameId.LargeSidehopperLegsStraight,
                HopSound),
            [HopperSegment.LargeSidehopperFloorLanded] = Landed(
                EnemyFrameId.LargeSidehopperLegsBent,
                EnemyFrameId.LargeSidehopperLegsCrouched,
                LandSound),
            [HopperSegment.LargeSidehopperCeilingJumping] = Jumping(
                EnemyFrameId.LargeSidehopperOnCeilingLegsStraight,
                HopSound),
            [HopperSegment.LargeSidehopperCeilingLanded] = Landed(
                EnemyFrameId.LargeSidehopperOnCeilingLegsBent,
                EnemyFrameId.LargeSidehopperOnCeilingLegsCrouched,
                LandSound),
            [HopperSegment.LargeDessgeegaFloorJumping] = Jumping(
                EnemyFrameId.LargeDessgeegaLegsStraight),
            [HopperSegment.LargeDessgeegaFloorLanded] = Landed(
                EnemyFrameId.LargeDessgeegaLegsBent,
                EnemyFrameId.LargeDessgeegaLegsCrouched),
            [HopperSegment.LargeDessgeegaCeilingJumping] = Jumping(
                EnemyFrameId.LargeDessgeegaOnCeilingLegsStraight),
            [HopperSegment.LargeDessgeegaCeilingLanded] = Landed(
                EnemyFrameId.LargeDessgeegaOnCeilingLegsBent,
                EnemyFrameId.LargeDessgeegaOnCeilingLegsCrouched)
        };
        // Must be assigned before StartingAt, because StartingAt's initializer reads
        // Segments.Whole.
        Segments = new(segments);
        // Each entry is built from the segment under its own key, so StartingWith(x) yields an
        // animation that begins in segment x and ends with AnimationEnd.Holds.
        StartingAt = new()
        {
            [HopperSegment.SidehopperFloorJumping] = new([Segments.Whole(HopperSegment.SidehopperFloorJumping)], AnimationEnd.Holds),
            [HopperSegment.SidehopperFloorLanded] = new([Segments.Whole(HopperSegment.SidehopperFloorLanded)], AnimationEnd.Holds),
            [HopperSegment.SidehopperCeilingJumping] = new([Segments.Whole(HopperSegment.SidehopperCeilingJumping)], AnimationEnd.Holds),
            [HopperSegment.SidehopperCeilingLanded] = new([Segments.Whole(HopperSegment.SidehopperCeilingLanded)], AnimationEnd.Holds),
            [HopperSegment.DessgeegaFloorJumping] = new([Segments.Whole(HopperSegment.DessgeegaFloorJumping)], AnimationEnd.Holds),
            [HopperSegment.DessgeegaFloorLanded] = new([Segments.Whole(HopperSegment.DessgeegaFloorLanded)], AnimationEnd.Holds),
            [HopperSegment.DessgeegaCeilingJumping] = new([Segments.Whole(HopperSegment.DessgeegaCeilingJumping)], AnimationEnd.Holds),
            [HopperSegment.DessgeegaCeilingLanded] = new([Segments.Whole(HopperSegment.DessgeegaCeilingLanded)], AnimationEnd.Holds),
            [HopperSegment.LargeSidehopperFloorJumping] = new([Segments.Whole(HopperSegment.LargeSidehopperFloorJumping)], AnimationEnd.Holds),
            [HopperSegment.LargeSidehopperFloorLanded] = new([Segments.Whole(HopperSegment.LargeSidehopperFloorLanded)], AnimationEnd.Holds),
            [HopperSegment.LargeSidehopperCeilingJumping] = new([Segments.Whole(HopperSegment.LargeSidehopperCeilingJumping)], AnimationEnd.Holds),
            [HopperSegment.LargeSidehopperCeilingLanded] = new([Segments.Whole(HopperSegment.LargeSidehopperCeilingLanded)], AnimationEnd.Holds),
            [HopperSegment.LargeDessgeegaFloorJumping] = new([Segments.Whole(HopperSegment.LargeDessgeegaFloorJumping)], AnimationEnd.Holds),
            [HopperSegment.LargeDessgeegaFloorLanded] = new([Segments.Whole(HopperSegment.LargeDessgeegaFloorLanded)], AnimationEnd.Holds),
            [HopperSegment.LargeDessgeegaCeilingJumping] = new([Segments.Whole(HopperSegment.LargeDessgeegaCeilingJumping)], AnimationEnd.Holds),
            [HopperSegment.LargeDessgeegaCeilingLanded] = new([Segments.Whole(HopperSegment.LargeDessgeegaCeilingLanded)], AnimationEnd.Holds)
        };
    }

    /// <summary>
    /// Expression-bodied, so each read builds a new event beat rather than sharing one instance.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HopperCue> HopSound => Cue(new HopperCue.PlaySound(HopperSoundDefinitions.Hop));
    private static AnimationBeat<EnemyFrameId, HopperCue> LandSound => Cue(new HopperCue.PlaySound(HopperSoundDefinitions.Land));

    /// <summary>
    /// Beats come in this order: the ProcessOffScreen signal, then any sound, then the
    /// straight-legs frame held with no duration. For example, Jumping(SidehopperLegsStraight,
    /// HopSound) yields three beats, while a dessgeega call with no sound yields two.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HopperCue>[] Jumping(
        EnemyFrameId legsStraight,
        params AnimationBeat<EnemyFrameId, HopperCue>[] sound) =>
    [
        Cue(new HopperCue.Signal(HopperCueKind.ProcessOffScreen)),
        ..sound,
        Hold(legsStraight)
    ];

    /// <summary>
    /// Starts with the StopProcessingOffScreen signal and plays any sound. It then alternates the
    /// bent and crouched frames for 2, 5, 2 and 3 duration units, 12 in all, and ends with the
    /// ReadyToHop signal. The sequence reuses the same two frames, so only two frame ids are passed
    /// in.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HopperCue>[] Landed(
        EnemyFrameId legsBent,
        EnemyFrameId legsCrouched,
        params AnimationBeat<EnemyFrameId, HopperCue>[] sound) =>
    [
        Cue(new HopperCue.Signal(HopperCueKind.StopProcessingOffScreen)),
        ..sound,
        Show(legsBent, 2),
        Show(legsCrouched, 5),
        Show(legsBent, 2),
        Show(legsCrouched, 3),
        Cue(new HopperCue.Signal(HopperCueKind.ReadyToHop))
    ];

    /// <summary>
    /// Timed frame; the duration is stored as given.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HopperCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, HopperCue>.Frame(frame, duration);

    /// <summary>
    /// Frame with no duration, used as the last beat of jumping segments.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HopperCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, HopperCue>.HeldFrame(frame);

    /// <summary>
    /// Wraps a cue as an event beat that carries no frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, HopperCue> Cue(HopperCue cue) => new AnimationBeat<EnemyFrameId, HopperCue>.Event(cue);
}
