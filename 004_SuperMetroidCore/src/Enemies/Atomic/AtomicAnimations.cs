using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Atomic;

/// <summary>
/// The atomic's turn animation, authored as <c>Ca_anim</c> strips of <see cref="AtomicTurn"/>.
/// Each turn frame holds for eight updates. <see cref="Segments"/> maps each turn segment to its
/// steps: tail-end then body-front for the UP-LEFT state, body-front then tail-end for UP-RIGHT.
/// </summary>
internal static partial class AtomicAnimations
{
  /// <summary>Cell-byte duration lsb: eight updates before the backward walker advances.</summary>
  private const int TurnUpdates = 8;

  /// <summary>UP-LEFT turn, strips 9-0-9-2: tail end first, body front second.</summary>
  private static AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused[] UpLeftTurn { get; } =
  {
    new(EnemyFrameId.TailEnd, TurnUpdates),
    new(EnemyFrameId.BodyFront, TurnUpdates)
  };

  /// <summary>UP-RIGHT turn, strips 10-0-10-2: body front first, tail end second.</summary>
  private static AnimationBeat<EnemyFrameId, NoAnimationCue>.Unpaused[] UpRightTurn { get; } =
  {
    new(EnemyFrameId.BodyFront, TurnUpdates),
    new(EnemyFrameId.TailEnd, TurnUpdates)
  };

  /// <summary>The atomic species' typed animation; no frame overlay hook.</summary>
  internal static AnimationSegments<AtomicSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
    new(AtomicSegment.UpRightTurn, AtomicSegment.UpLeftTurn);

  /// <summary>
  /// Static initializers run in textual order, so this must stay below Segments. Moved above it, it
  /// would read a null Segments during type initialization.
  /// </summary>
  internal static Dictionary<AtomicSegment, Animation<AtomicSegment>> StartingAt { get; } = Segments.StartingAt;

  /// <summary>
  /// The dictionary indexer throws KeyNotFoundException for a segment that has no starting entry.
  /// </summary>
  internal static Animation<AtomicSegment> StartingWith(AtomicSegment segment) => StartingAt[segment];
}
