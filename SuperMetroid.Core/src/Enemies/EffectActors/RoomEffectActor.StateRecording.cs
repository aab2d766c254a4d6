/*
 * Holds the actor's sprite graphics, its animation playback and the clock that times each shown
 * frame.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.EffectActors;

public sealed partial class RoomEffectActor
{
	public SpriteGraphics Graphics { get; internal set; }

	/// <summary>
	/// Null once the animation ends, so Step does nothing and RestartAnimation throws.
	/// </summary>
	internal AnimationPlayback<RoomEffectActorSegment>? Playback { get; set; }

	public EnemyAnimationClock AnimationClock { get; } = new();
}
