using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Cacatac;

/// <summary>
/// Behavior-owned timing over AI-owned cactus planes.
/// </summary>
internal static partial class CacatacAnimations
{
    /// <summary>
    /// This is the first Startup beat, so changing it moves every later Startup cue.
    /// </summary>
    private const int IdlePoseUpdates = 8;

    /// <summary>
    /// Cues sit between frames, so their order sets timing: touch and shot damage turn on only
    /// after the ready frame's 7 updates, and Closing turns both off before its first frame.
    /// Startup spans 63 updates and Closing 190.
    /// </summary>
    internal static AnimationSegments<CacatacSegment, EnemyFrameId, CacatacCue> Segments { get; } = new(
        new AnimationSegment<CacatacSegment, EnemyFrameId, CacatacCue>(
            CacatacSegment.Startup,
            new Animation<CacatacSegment>(CacatacSegment.Idle),
            Show(EnemyFrameId.CacatacIdle, IdlePoseUpdates),
            Show(EnemyFrameId.CacatacStartup, 7),
            Cue(CacatacCue.StartMouthOpening),
            Show(EnemyFrameId.CacatacOpenMouthEnemyReady, 7),
            Cue(CacatacCue.EnableTouch),
            Cue(CacatacCue.EnableShot),
            Show(EnemyFrameId.CacatacOpenMouth, 7),
            Show(EnemyFrameId.CacatacStartup, 34),
            Cue(CacatacCue.MouthOpenEnemyActive)),
        new AnimationSegment<CacatacSegment, EnemyFrameId, CacatacCue>(
            CacatacSegment.Attacking,
            new Animation<CacatacSegment>(CacatacSegment.Idle),
            Show(EnemyFrameId.CacatacStartup, 200),
            Cue(CacatacCue.MouthOpenEnemyActive)),
        new AnimationSegment<CacatacSegment, EnemyFrameId, CacatacCue>(
            CacatacSegment.Closing,
            new Animation<CacatacSegment>(CacatacSegment.Destroyed),
            Cue(CacatacCue.BeginClosing),
            Cue(CacatacCue.DisableTouch),
            Cue(CacatacCue.DisableShot),
            Show(EnemyFrameId.CacatacStartup, 26),
            Show(EnemyFrameId.CacatacOpenMouthEnemyReady, 8),
            Show(EnemyFrameId.CacatacOpenMouth, 8),
            Show(EnemyFrameId.CacatacStartup, 8),
            Cue(CacatacCue.StartShootLoop),
            Show(EnemyFrameId.CacatacShootLoop1, 3),
            Cue(CacatacCue.SpawnShootLoopProjectiles),
            Show(EnemyFrameId.CacatacShootLoop2, 3),
            Show(EnemyFrameId.CacatacShootLoop3, 3),
            Show(EnemyFrameId.CacatacShootLoop4, 3),
            Cue(CacatacCue.StopShootLoop),
            Show(EnemyFrameId.CacatacStartup, 128))
    );

    /// <summary>
    /// Each segment has one shared Animation. A new segment needs an entry here before StartingWith
    /// can start it.
    /// </summary>
    internal static Dictionary<CacatacSegment, Animation<CacatacSegment>> StartingAt { get; } = new()
    {
        [CacatacSegment.Startup] = new Animation<CacatacSegment>(CacatacSegment.Startup),
        [CacatacSegment.Attacking] = new Animation<CacatacSegment>(CacatacSegment.Attacking),
        [CacatacSegment.Closing] = new Animation<CacatacSegment>(CacatacSegment.Closing),
    };

    /// <summary>
    /// Idle and Destroyed have no entry here, so asking for either throws KeyNotFoundException.
    /// </summary>
    internal static Animation<CacatacSegment> StartingWith(CacatacSegment segment) =>
        StartingAt[segment];

    private static AnimationBeat<EnemyFrameId, CacatacCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, CacatacCue>.Frame(frame, duration);

    private static AnimationBeat<EnemyFrameId, CacatacCue> Cue(CacatacCue cue) =>
        new AnimationBeat<EnemyFrameId, CacatacCue>.Event(cue);
}
