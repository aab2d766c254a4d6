using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Bull;

/// <summary>The two Bull animation segments.</summary>
internal enum BullSegment
{
    /// <summary>The endless default sway, ten updates per frame.</summary>
    Idle,

    /// <summary>The faster sway shown after an undamaging hit, three updates per frame.</summary>
    Shot,
}

/// <summary>
/// A Bull's two appearances.
/// </summary>
internal static partial class BullAnimations
{
    /// <summary>How many times the hit sway repeats before the idle sway resumes.</summary>
    private const int ShotCycles = 5;

    /// <summary>The animation that starts with the given segment.</summary>
    internal static Animation<BullSegment> StartingWith(BullSegment segment) => StartingAt[segment];

    /// <summary>The sway segments. Segmented so a reaction re-arms the sway without changing
    /// segment.</summary>
    internal static AnimationSegments<BullSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<BullSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [BullSegment.Idle] = Sway(10),
            [BullSegment.Shot] = Sway(3),
        });

    /// <summary>The animation per starting segment.</summary>
    internal static Dictionary<BullSegment, Animation<BullSegment>> StartingAt { get; } = new()
    {
        [BullSegment.Idle] = Animation<BullSegment>.Looping([Segments.Whole(BullSegment.Idle)]),
    };

    /// <summary>The hit sway, repeated, leading into the idle sway.</summary>
    internal static Animation<BullSegment> Shot { get; } = Animation<BullSegment>.LeadingInto(
        [Segments.Repeated(BullSegment.Shot, ShotCycles)],
        [Segments.Whole(BullSegment.Idle)]);

    /// <summary>
    /// The upright frame appears twice, so one sway runs upright, tilted, upright, tilted further.
    /// At 10 updates a beat one idle cycle lasts 40 updates. At 3 a beat one hit cycle lasts 12, so
    /// the five repeats of Shot take 60 updates before the idle sway resumes. StartingAt holds only
    /// Idle, so the hit sway is reached through Shot and not through StartingWith.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Sway(int updates) =>
    [
        Show(EnemyFrameId.BullTentaclesUpright, updates),
        Show(EnemyFrameId.BullTentaclesTilted, updates),
        Show(EnemyFrameId.BullTentaclesUpright, updates),
        Show(EnemyFrameId.BullTentaclesTiltedFurther, updates),
    ];

    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);
}
