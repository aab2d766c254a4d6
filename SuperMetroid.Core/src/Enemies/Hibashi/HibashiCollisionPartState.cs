/*
 * Holds a Hibashi collision part's animation playback over Hibashi segments; the setter lets it be
 * replaced.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Hibashi;

public sealed partial class HibashiCollisionPartState
{
	internal AnimationPlayback<HibashiSegment> Playback { get; set; }
}
