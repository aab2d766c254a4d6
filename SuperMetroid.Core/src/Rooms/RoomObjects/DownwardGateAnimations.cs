/*
 * Converts the gate's frame lists into animation segments keyed by segment and exposes four
 * one-shot animations, one per segment. Each image becomes a frame beat held for its own Updates
 * count, and no cues are attached.
 */
using System.Linq;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Movement segments and fixed phase frames of a downward pink/red gate.
/// </summary>
internal static partial class DownwardGateAnimations
{
    /// <summary>
    /// Wraps one whole segment in an animation that stops when the segment ends instead of looping.
    /// </summary>
    private static Animation<DownwardGateSegment> Once(DownwardGateSegment segment)
        => new([Segments.Whole(segment)], AnimationEnd.Stops);

    /// <summary>
    /// Maps each image to a frame beat whose length is that image's Updates value. The single-image
    /// Closed and Open lists therefore yield one beat of 1 update.
    /// </summary>
    private static AnimationBeat<DownwardGateImage, NoAnimationCue>[] Shown(
        System.Collections.Generic.IReadOnlyList<DownwardGateImage> images)
        => [.. images.Select(image => new AnimationBeat<DownwardGateImage, NoAnimationCue>.Frame(image, image.Updates))];

    internal static AnimationSegments<DownwardGateSegment, DownwardGateImage, NoAnimationCue> Segments { get; } = new(
        new System.Collections.Generic.Dictionary<DownwardGateSegment, AnimationBeat<DownwardGateImage, NoAnimationCue>[]>
        {
            [DownwardGateSegment.Closing] = Shown(DownwardGateMovementDefinitions.Closing),
            [DownwardGateSegment.Reopening] = Shown(DownwardGateMovementDefinitions.Reopening),
            [DownwardGateSegment.Closed] = Shown([DownwardGateMovementDefinitions.Closed]),
            [DownwardGateSegment.Open] = Shown([DownwardGateMovementDefinitions.Open])
        });

    internal static Animation<DownwardGateSegment> Closing { get; } = Once(DownwardGateSegment.Closing);
    internal static Animation<DownwardGateSegment> Reopening { get; } = Once(DownwardGateSegment.Reopening);
    internal static Animation<DownwardGateSegment> Closed { get; } = Once(DownwardGateSegment.Closed);
    internal static Animation<DownwardGateSegment> Open { get; } = Once(DownwardGateSegment.Open);
}
