using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Atomic;

/// <summary>
/// The Atomic's spin: each segment loops through the six turned frames of its facing, each frame
/// held for eight updates.
/// </summary>
internal static partial class AtomicAnimations
{
  /// <summary>Updates each turned frame is shown.</summary>
  private const int TurnUpdates = 8;

  /// <summary>The six turned frames of one facing, a sixth of a turn apart.</summary>
  private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Turns(params EnemyFrameId[] frames) =>
    [.. frames.Select(frame => new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, TurnUpdates))];

  private static readonly EnemyFrameId[] UpRight =
  [
    EnemyFrameId.AtomicFacingUpRightTurned0, EnemyFrameId.AtomicFacingUpRightTurned60,
    EnemyFrameId.AtomicFacingUpRightTurned120, EnemyFrameId.AtomicFacingUpRightTurned180,
    EnemyFrameId.AtomicFacingUpRightTurned240, EnemyFrameId.AtomicFacingUpRightTurned300,
  ];

  private static readonly EnemyFrameId[] UpLeft =
  [
    EnemyFrameId.AtomicFacingUpLeftTurned0, EnemyFrameId.AtomicFacingUpLeftTurned60,
    EnemyFrameId.AtomicFacingUpLeftTurned120, EnemyFrameId.AtomicFacingUpLeftTurned180,
    EnemyFrameId.AtomicFacingUpLeftTurned240, EnemyFrameId.AtomicFacingUpLeftTurned300,
  ];

  /// <summary>
  /// Each spin steps through its facing's six turned frames, forwards while turning and backwards
  /// while turning back.
  /// </summary>
  internal static AnimationSegments<AtomicSegment, EnemyFrameId, NoAnimationCue> Segments { get; } = new(
    new Dictionary<AtomicSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
    {
      [AtomicSegment.UpRightTurning] = Turns(UpRight),
      [AtomicSegment.UpLeftTurning] = Turns(UpLeft),
      [AtomicSegment.UpRightTurningBack] = Turns([.. Enumerable.Reverse(UpRight)]),
      [AtomicSegment.UpLeftTurningBack] = Turns([.. Enumerable.Reverse(UpLeft)]),
    });

  /// <summary>
  /// Static initializers run in textual order, so this must stay below Segments. Moved above it, it
  /// would read a null Segments during type initialization.
  /// </summary>
  internal static Dictionary<AtomicSegment, Animation<AtomicSegment>> StartingAt { get; } =
    Segments.EachLooping(Enum.GetValues<AtomicSegment>());

  /// <summary>
  /// The dictionary indexer throws KeyNotFoundException for a segment that has no starting entry.
  /// </summary>
  internal static Animation<AtomicSegment> StartingWith(AtomicSegment segment) => StartingAt[segment];
}
