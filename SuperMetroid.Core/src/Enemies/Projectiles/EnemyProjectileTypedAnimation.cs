using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// Plays an <see cref="Animation{TSegment}"/> of this projectile's own <typeparamref name="TSegment"/>s, running
/// its <typeparamref name="TEvent"/> cues as the animation plays.
/// </summary>
[StateGraph]
abstract partial class EnemyProjectileTypedAnimation<TSegment, TFrame, TEvent> : EnemyProjectileTimelineAnimation<TSegment, TFrame, TEvent> where TSegment : struct where TFrame : struct
{
	private readonly EnemyProjectileCueRunner<TSegment, TEvent> _cues;

	private protected EnemyProjectileTypedAnimation(TSegment startsAt, Animation<TSegment> animation,
		EnemyProjectileCueRunner<TSegment, TEvent> cues) : base(startsAt, animation)
	{
		// Assigned only after the base constructor has run, so nothing Start does may reach the
		// cue runner.
		_cues = Ensure.NotNull(cues);
	}

	/// <summary>Plays on to the next frame to be shown, running the cues as it goes.</summary>
	private protected sealed override IUnpausedHidingAnimationShown<TSegment, TFrame>
		PlayToNextFrame(EnemyProjectileCueContext context, ref Animation<TSegment> animation, ref AnimationPlace place)
	{
		// Both are passed by ref, so the runner may move the place or swap the animation;
		// NextFrame stores whatever it leaves.
		return _cues.PlayToNextFrame(Segments, context, ref animation, ref place);
	}
}
