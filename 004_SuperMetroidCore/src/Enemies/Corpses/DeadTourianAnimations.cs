using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Corpses;

internal static partial class DeadTourianAnimations
{
    /// <summary>
    /// The held first frame stays until another segment is started. After it come 79 ticks of the
    /// same frame, six frames at 8 each and one at 7 (134 in all), then the hitbox cue, then seven
    /// more at 8 (56).
    /// </summary>
    internal static AnimationSegments<DeadTourianSegment, EnemyFrameId, DeadTourianCue> Segments { get; }
        = new(
            Hold(EnemyFrameId.DeadTourianSpecies),
            Show(EnemyFrameId.DeadTourianSpecies, 79),
            Show(EnemyFrameId.DeadTourianSpecies1, 8),
            Show(EnemyFrameId.DeadTourianSpecies2, 8),
            Show(EnemyFrameId.DeadTourianSpecies3, 8),
            Show(EnemyFrameId.DeadTourianSpecies4, 8),
            Show(EnemyFrameId.DeadTourianSpecies5, 8),
            Show(EnemyFrameId.DeadTourianSpecies6, 8),
            Show(EnemyFrameId.DeadTourianSpecies7, 7),
            Cue(DeadTourianCue.DisableHitboxes),
            Show(EnemyFrameId.DeadTourianSpecies8, 8),
            Show(EnemyFrameId.DeadTourianSpecies9, 8),
            Show(EnemyFrameId.DeadTourianSpecies10, 8),
            Show(EnemyFrameId.DeadTourianSpecies11, 8),
            Show(EnemyFrameId.DeadTourianSpecies12, 8),
            Show(EnemyFrameId.DeadTourianSpecies13, 8),
            Show(EnemyFrameId.DeadTourianSpecies14, 8));

    internal static Dictionary<DeadTourianSegment, Animation<DeadTourianSegment>> StartingAt { get; }
        = Segments.StartingAt();

    /// <summary>
    /// The Dictionary indexer throws KeyNotFoundException for a segment that has no entry.
    /// </summary>
    internal static Animation<DeadTourianSegment> StartingWith(DeadTourianSegment segment)
        => StartingAt[segment];
    private static AnimationBeat<EnemyFrameId, DeadTourianCue> Hold(EnemyFrameId frame)
        => new AnimationBeat<EnemyFrameId, DeadTourianCue>.HeldFrame(frame);
    private static AnimationBeat<EnemyFrameId, DeadTourianCue> Show(EnemyFrameId frame, int duration)
        => new AnimationBeat<EnemyFrameId, DeadTourianCue>.Frame(frame, duration);
    private static AnimationBeat<EnemyFrameId, DeadTourianCue> Cue(DeadTourianCue cue)
        => new AnimationBeat<EnemyFrameId, DeadTourianCue>.Event(cue);
}
