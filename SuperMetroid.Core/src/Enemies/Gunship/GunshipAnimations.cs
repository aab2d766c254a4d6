/*
 * Builds the gunship's animation data. Each segment has a list of enemy-frame beats, and each
 * starting segment maps to an animation that plays one or more of those lists in order. Opening
 * runs through timed pad frames into a held open frame. Closing replays the parting frames
 * backwards and then chains the bottom pad's held shut frame. Callers get an animation through
 * StartingWith.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

using static SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;

namespace SuperMetroid.Core.Enemies.Gunship;

internal static partial class GunshipAnimations
{
    /// <summary>
    /// The timed beats before parting sum to 40+8+8+8 = 64, and parting adds 24+8+7+6+5+4 = 54, so
    /// the open frame is held after 118 units. Closing has no held beat of its own; its final state
    /// comes from the segment chained after it.
    /// </summary>
    [StateGraph(1)] internal static AnimationSegments<GunshipSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<GunshipSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [GunshipSegment.EntrancePadOpening] =
            [
                Show(GunshipEntrancePadShut, 40),
                Show(GunshipEntrancePadLifting, 8),
                Show(GunshipEntrancePadRising, 8),
                Show(GunshipEntrancePadRaised, 8),
                .. PadParting,
                Hold(GunshipEntrancePadOpen),
            ],
            [GunshipSegment.EntrancePadClosing] =
            [
                .. Enumerable.Reverse(PadParting),
                Show(GunshipEntrancePadRaised, 8),
                Show(GunshipEntrancePadLifting, 8),
            ],
            [GunshipSegment.BottomEntrancePad] = [Hold(GunshipEntrancePadShut)],
            [GunshipSegment.TopHull] = [Hold(GunshipTopHull)],
            [GunshipSegment.BottomHull] = [Hold(GunshipBottomHull)],
        });

    /// <summary>
    /// This must stay declared after Segments, because static initializers run in textual order and
    /// Segments would otherwise still be null here.
    /// </summary>
    internal static Dictionary<GunshipSegment, Animation<GunshipSegment>> StartingAt { get; } = new()
    {
        [GunshipSegment.EntrancePadOpening] = new(
            [Segments.Whole(GunshipSegment.EntrancePadOpening)],
            AnimationEnd.Holds),
        [GunshipSegment.EntrancePadClosing] = new(
            [
                Segments.Whole(GunshipSegment.EntrancePadClosing),
                Segments.Whole(GunshipSegment.BottomEntrancePad),
            ],
            AnimationEnd.Holds),
        [GunshipSegment.BottomEntrancePad] = new(
            [Segments.Whole(GunshipSegment.BottomEntrancePad)],
            AnimationEnd.Holds),
        [GunshipSegment.TopHull] = new(
            [Segments.Whole(GunshipSegment.TopHull)],
            AnimationEnd.Holds),
        [GunshipSegment.BottomHull] = new(
            [Segments.Whole(GunshipSegment.BottomHull)],
            AnimationEnd.Holds),
    };

    /// <summary>
    /// A segment that is not one of the five keys makes the dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal static Animation<GunshipSegment> StartingWith(GunshipSegment segment) => StartingAt[segment];

    /// <summary>
    /// As a computed property, it builds a fresh array on each access and can be used while
    /// Segments is still being initialized. Reversed for closing, its durations run 4, 5, 6, 7, 8,
    /// 24.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] PadParting =>
    [
        Show(GunshipEntrancePadSplitting, 24),
        Show(GunshipEntrancePadParting, 8),
        Show(GunshipEntrancePadSeparating, 7),
        Show(GunshipEntrancePadSpreading, 6),
        Show(GunshipEntrancePadWidening, 5),
        Show(GunshipEntrancePadNearlyOpen, 4),
    ];

    /// <summary>
    /// Show makes a beat that lasts the given duration, while Hold makes a beat that takes no
    /// duration and stays on its frame.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);
}
