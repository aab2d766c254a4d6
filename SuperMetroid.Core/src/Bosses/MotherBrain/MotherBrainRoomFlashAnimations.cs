/*
 * Builds the room-flash animation. One segment holds every flash image in order, each held for the
 * flash tick count. That segment is wrapped in a looping animation, and Starting hands both to a
 * player that begins showing it.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainRoomFlashAnimations {
    internal static AnimationSegments<MotherBrainRoomFlashSegment, MotherBrainRoomFlashImage, NoAnimationCue> Segments { get; } = new(
        new Dictionary<MotherBrainRoomFlashSegment, AnimationBeat<MotherBrainRoomFlashImage, NoAnimationCue>[]> {
            [MotherBrainRoomFlashSegment.Flash] = [.. MotherBrainRoomFlashImage.All
                .Select(image => new AnimationBeat<MotherBrainRoomFlashImage, NoAnimationCue>.Frame(
                    image,
                    MotherBrainRoomFlashDefinitions.FlashImageTicks))]
        });

    internal static Animation<MotherBrainRoomFlashSegment> Flash { get; } = Animation<MotherBrainRoomFlashSegment>.Looping(
        [Segments.Whole(MotherBrainRoomFlashSegment.Flash)]);

    /// <summary>
    /// Every call asks StartShowing for a player over the same static segments and animation.
    /// </summary>
    internal static ShowingAnimationPlayer<MotherBrainRoomFlashSegment, MotherBrainRoomFlashImage, NoAnimationCue> Starting() =>
        ShowingAnimationPlayer<MotherBrainRoomFlashSegment, MotherBrainRoomFlashImage, NoAnimationCue>.StartShowing(
            Segments,
            Flash,
            MotherBrainRoomFlashDefinitions.FlashImageTicks);
}
