using System.Collections.Generic;
using System.Linq;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map.Artwork;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// Segments of the map's selection highlight cycle: the intensity <see cref="Steps"/>, then the
/// <see cref="Wrap"/> beat before they restart. <see cref="MapHighlightCue.Wrapped"/> is the cue
/// raised by the wrap beat.
/// </summary>
public enum MapHighlightSegment { Steps, Wrap }

/// <summary>
/// A live map highlight: a <see cref="ShowingAnimationPlayer{TSegmentId,TFrame,TCue}"/> over the
/// highlight cycle — stepping advances it, wrapping when the cycle closes, and the shading of the
/// showing beat appears as <see cref="Shading"/>.
/// </summary>
[StateGraph]
public sealed partial class MapHighlightAnimation
{
    /// <summary>
    /// Bind and Reset act on this one player rather than replacing it.
    /// </summary>
    internal readonly ShowingAnimationPlayer<MapHighlightSegment, MapHighlightFrame, MapHighlightCue> player;

    /// <summary>Begins a cycle's ramp at its first intensity step.</summary>
    public MapHighlightAnimation(SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightCycle cycle)
    {
        // The looping plan refers to segments through segments.Whole, so it must be built from
        // this same instance.
        var segments = Segments(cycle);
        // Reset also uses a first frame of 1 update, so a new ramp and a reset one begin at the same point.
        this.player = ShowingAnimationPlayer<MapHighlightSegment, MapHighlightFrame, MapHighlightCue>
            .StartShowing(segments, Cycling(segments), firstFrameUpdates: 1);
    }

    /// <summary>
    /// Binds the ramp to another cycle, restarting at its first intensity step.
    /// </summary>
    public void Bind(SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightCycle cycle)
    {
        // Segments runs before Rebind, so a null cycle is rejected while the player still holds
        // its old cycle.
        var segments = Segments(cycle);
        this.player.Rebind(segments, Cycling(segments));
    }

    /// <summary>Restarts the ramp at its first intensity step.</summary>
    public void Reset() => this.player.Show(player.Playback.Animation, firstFrameUpdates: 1);

    /// <summary>The currently showing frame. Package-internal: tests observe the ramp this way.</summary>
    internal MapHighlightFrame Frame => this.player.Showing;

    /// <summary>
    /// The showing frame's prepared shading for the sprite.
    /// </summary>
    public PictureShading Shading => PictureShading.Shaded(MapSpriteShades.Highlight(Frame));

    /// <summary>
    /// Drives one frame of the ramp. The result is whether the cycle wrapped this tick — the
    /// <see cref="MapHighlightCue.Wrapped"/> cue.
    /// </summary>
    public bool Step()
    {
        bool wrapped = false;
        // Wrapped is the only cue these segments raise, so any callback means the cycle closed; a
        // repeat only sets the flag again.
        player.Step(_ => wrapped = true);
        return wrapped;
    }

    /// <summary>One cycle: the intensity steps, then the closing wrap beat.</summary>
    private static AnimationSegments<MapHighlightSegment, MapHighlightFrame, MapHighlightCue> Segments(
        SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightCycle cycle)
    {
        Ensure.NotNull(cycle);
        // Wrap has no frame beat, only the Wrapped event, so it is the sole source of the cue Step
        // reports.
        return new AnimationSegments<MapHighlightSegment, MapHighlightFrame, MapHighlightCue>(
            new Dictionary<MapHighlightSegment, AnimationBeat<MapHighlightFrame, MapHighlightCue>[]>
            {
                [MapHighlightSegment.Steps] = cycle.Frames
                    .Select(frame => new AnimationBeat<MapHighlightFrame, MapHighlightCue>.Frame(
                        frame, cycle.Duration(frame)))
                    .ToArray<AnimationBeat<MapHighlightFrame, MapHighlightCue>>(),
                [MapHighlightSegment.Wrap] = [new AnimationBeat<MapHighlightFrame, MapHighlightCue>.Event(MapHighlightCue.Wrapped)],
            });
    }

    /// <summary>The map's cycling plan: the intensity steps, then the closing beat, looped.</summary>
    private static Animation<MapHighlightSegment> Cycling(
        AnimationSegments<MapHighlightSegment, MapHighlightFrame, MapHighlightCue> segments)
        => Animation<MapHighlightSegment>.Looping(
            [segments.Whole(MapHighlightSegment.Steps), segments.Whole(MapHighlightSegment.Wrap)]);
}
