using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>
/// A cue owner that may redirect the projectile's animation: RunCue gets the playback as it stood at
/// the cue, and returns where the animation goes on from, or null to carry on.
/// </summary>
internal interface IEnemyProjectileBranchingCues<TSegment, TEvent> where TSegment : struct
{
    AnimationContinuation<TSegment>? RunCue(EnemyProjectileCueContext context, TEvent cue, AnimationPlayback<TSegment> pastCue);
}
