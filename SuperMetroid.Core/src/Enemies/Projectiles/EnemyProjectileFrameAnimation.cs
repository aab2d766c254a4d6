/*
 * Specializes the typed projectile animation so that frame identifiers are presented unchanged,
 * leaving segment, animation and cue handling to the base class.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal abstract partial class EnemyProjectileFrameAnimation<TSegment, TEvent> :
    EnemyProjectileTypedAnimation<TSegment, EnemyProjectileFrameId, TEvent>
    where TSegment : struct
{
    private protected EnemyProjectileFrameAnimation(
        TSegment startsAt,
        SuperMetroid.Core.Animation.Animation<TSegment> animation,
        EnemyProjectileCueRunner<TSegment, TEvent> cues)
        : base(startsAt, animation, cues)
    {
    }

    /// <summary>
    /// Sealed identity mapping, so subclasses cannot alter how a frame is presented.
    /// </summary>
    private protected sealed override EnemyProjectileFrameId Present(EnemyProjectileFrameId frame) => frame;
}
