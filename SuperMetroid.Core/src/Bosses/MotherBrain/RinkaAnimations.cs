/*
 * Builds the animation tables for the Rinka from frame beats and cue events, keyed by segment.
 * Segments holds three beat lists: two open with a hide cue, hold the white-hot frame for
 * HiddenWait, then end with a fire cue; Spin steps through colour frames. StartingAt pairs each
 * opening segment with Spin through LeadingInto, and StartingWith looks one up.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using Enemies.Artwork;
using Animation;

//
// Animations are described in terms of frame ids.
//
internal static partial class RinkaAnimations
{
  /// <summary>
  /// Shared by both opening segments, so changing it alters the delay before firing in each.
  /// </summary>
  const int HiddenWait = 64;

  static AnimationBeat<EnemyFrameId, RinkaCue> Show(EnemyFrameId frame, int duration) {
    return new AnimationBeat<EnemyFrameId, RinkaCue>.Frame(frame, duration);
  }

  static AnimationBeat<EnemyFrameId, RinkaCue> Cue(RinkaCue cue) {
    return new AnimationBeat<EnemyFrameId, RinkaCue>.Event(cue);
  }

  /// <summary>
  /// Spin goes white-hot to dark red and back, with durations 16, 8, 7, 6, 5, 6, 7, 8 adding to 63.
  /// </summary>
  internal static AnimationSegments<
    RinkaSegment,
    EnemyFrameId,
    RinkaCue
	> Segments { get; } = new AnimationSegments<RinkaSegment, EnemyFrameId, RinkaCue>(
		new System.Collections.Generic.Dictionary<
			RinkaSegment,
			AnimationBeat<EnemyFrameId, RinkaCue>[]
		> {
			[RinkaSegment.Ordinary] = [
				Cue(new RinkaCue(RinkaCueKind.Hide)),
				Show(EnemyFrameId.RinkaWhiteHot, HiddenWait),
				Cue(new RinkaCue(RinkaCueKind.Fire)),
			],
			[RinkaSegment.Spin] = [
				Show(EnemyFrameId.RinkaWhiteHot, 16),
				Show(EnemyFrameId.RinkaYellow, 8),
				Show(EnemyFrameId.RinkaOrange, 7),
				Show(EnemyFrameId.RinkaRed, 6),
				Show(EnemyFrameId.RinkaDarkRed, 5),
				Show(EnemyFrameId.RinkaRed, 6),
				Show(EnemyFrameId.RinkaOrange, 7),
				Show(EnemyFrameId.RinkaYellow, 8),
			],
			[RinkaSegment.KeptRunningOffScreen] = [
				Cue(new RinkaCue(RinkaCueKind.HideAndProcessOffScreen)),
				Show(EnemyFrameId.RinkaWhiteHot, HiddenWait),
				Cue(new RinkaCue(RinkaCueKind.Fire)),
			],
		}
	);

	/// <summary>
	/// Holds only Ordinary and KeptRunningOffScreen; Spin has no entry.
	/// </summary>
	internal static System.Collections.Generic.Dictionary<
    RinkaSegment,
    Animation<RinkaSegment>
  > StartingAt { get; } = new System.Collections.Generic.Dictionary<
    RinkaSegment,
    Animation<RinkaSegment>
  > {
    [RinkaSegment.Ordinary] = Animation<RinkaSegment>.LeadingInto(
      [Segments.Whole(RinkaSegment.Ordinary)],
      [Segments.Whole(RinkaSegment.Spin)]
    ),
    [RinkaSegment.KeptRunningOffScreen] = Animation<RinkaSegment>.LeadingInto(
      [Segments.Whole(RinkaSegment.KeptRunningOffScreen)],
      [Segments.Whole(RinkaSegment.Spin)]
    ),
  };

  /// <summary>
  /// Asking for Spin throws KeyNotFoundException, since the dictionary has no entry for it.
  /// </summary>
  internal static Animation<RinkaSegment> StartingWith(RinkaSegment segment) {
    return StartingAt[segment];
  }
}
