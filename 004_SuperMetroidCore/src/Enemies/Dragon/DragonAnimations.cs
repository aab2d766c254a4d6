using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Dragon;

internal static partial class DragonAnimations
{
    /// <summary>
    /// Start shows the hold frame for four 4-tick beats (16 ticks) before the Fire cue. Fire plays
    /// 20 ticks of flame frames plus a 32-tick hold, 52 in all, before the End cue.
    /// </summary>
    internal static AnimationSegments<DragonSegment, EnemyFrameId, DragonCue> Segments { get; } =
        new(
            new Animation<DragonSegment>(DragonSegment.Start, Repeating: false,
                Hold(EnemyFrameId.DragonHold), Cue(DragonCue.Start), Show(EnemyFrameId.DragonHold, 4), Show(EnemyFrameId.DragonHold, 4), Show(EnemyFrameId.DragonHold, 4), Show(EnemyFrameId.DragonHold, 4), Cue(DragonCue.Fire)),
            new Animation<DragonSegment>(DragonSegment.Fire, Repeating: false,
                Show(EnemyFrameId.DragonFire0, 4), Show(EnemyFrameId.DragonFire1, 4), Show(EnemyFrameId.DragonFire2, 4), Show(EnemyFrameId.DragonFire1, 4), Show(EnemyFrameId.DragonFire0, 4), Show(EnemyFrameId.DragonHold, 32), Cue(DragonCue.End)),
            new Animation<DragonSegment>(DragonSegment.End, Repeating: false,
                Show(EnemyFrameId.DragonHold, 4), Show(EnemyFrameId.DragonHold, 3)),
            new Animation<DragonSegment>(DragonSegment.EndFire, Repeating: false,
                Show(EnemyFrameId.DragonFire0, 4), Show(EnemyFrameId.DragonFire1, 4), Show(EnemyFrameId.DragonFire2, 4), Show(EnemyFrameId.DragonFire1, 4), Show(EnemyFrameId.DragonFire0, 4), Show(EnemyFrameId.DragonHold, 4), Show(EnemyFrameId.DragonHold, 4), Show(EnemyFrameId.DragonFire2, 4)));

    /// <summary>
    /// Throws KeyNotFoundException for a segment with no animation.
    /// </summary>
    internal static Animation<DragonSegment> StartingWith(DragonSegment segment)
        => StartingAt[segment];

    /// <summary>
    /// Must stay below Segments, because static initializers run in textual order and moving it up
    /// would read a null Segments. ToDictionary throws on a repeated segment.
    /// </summary>
    internal static Dictionary<DragonSegment, Animation<DragonSegment>> StartingAt { get; } =
        Segments.Animations.ToDictionary(animation => animation.Segment);

    private static AnimationBeat<EnemyFrameId, DragonCue> Hold(EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, DragonCue>.HeldFrame(frame);
    private static AnimationBeat<EnemyFrameId, DragonCue> Show(EnemyFrameId frame, int duration) => new AnimationBeat<EnemyFrameId, DragonCue>.Frame(frame, duration);
    private static AnimationBeat<EnemyFrameId, DragonCue> Cue(DragonCue cue) => new AnimationBeat<EnemyFrameId, DragonCue>.Event(cue);
}
