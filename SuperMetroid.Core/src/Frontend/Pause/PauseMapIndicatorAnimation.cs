/*
 * Builds the pause map indicator's pulse as one segment of four picture frames (durations 8, 4, 8
 * and 4) followed by a PulseCompleted event, then wraps that whole segment in a looping animation.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Map;

namespace SuperMetroid.Core.Frontend.Pause;

[StateGraph]
internal static partial class PauseMapIndicatorAnimation
{
    /// <summary>
    /// The map indicator's pulse: small, middle, large and middle pictures, followed by a
    /// completion cue.
    /// </summary>
    internal static AnimationSegments<MapIndicatorSegment, MapSpriteId, MapIndicatorCue> Segments { get; } = new(
        new Dictionary<MapIndicatorSegment, AnimationBeat<MapSpriteId, MapIndicatorCue>[]>
        {
            [MapIndicatorSegment.Pulse] =
            [
                Show(MapSpriteId.IndicatorSmall, duration: 0x8),
                Show(MapSpriteId.IndicatorMiddle, duration: 0x4),
                Show(MapSpriteId.IndicatorLarge, duration: 0x8),
                Show(MapSpriteId.IndicatorMiddle, duration: 0x4),
                new AnimationBeat<MapSpriteId, MapIndicatorCue>.Event(MapIndicatorCue.PulseCompleted),
            ],
        });

    /// <summary>
    /// Static initializers run in textual order, so this must stay below Segments, which it reads;
    /// moved above, it would see Segments still null.
    /// </summary>
    internal static Animation<MapIndicatorSegment> Pulsing { get; } =
        Animation<MapIndicatorSegment>.Looping([Segments.Whole(MapIndicatorSegment.Pulse)]);

    /// <summary>
    /// Shorthand for a Frame beat that shows a picture for the given duration.
    /// </summary>
    private static AnimationBeat<MapSpriteId, MapIndicatorCue> Show(MapSpriteId picture, int duration)
        => new AnimationBeat<MapSpriteId, MapIndicatorCue>.Frame(picture, duration);
}
