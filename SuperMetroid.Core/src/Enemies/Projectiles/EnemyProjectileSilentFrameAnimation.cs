/*
 * Fixes the frame type of the silent projectile animation to EnemyProjectileFrameId and presents
 * each frame unchanged. Its state-graph members add a zero field count for this level after the
 * silent animation's levels, in both write and restore order. Registration names the one-parameter
 * closed type, registers the frame id enum, then registers the silent animation base with that
 * frame type.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>A no-cue projectile animation over the plain frame id.</summary>
internal abstract partial class EnemyProjectileSilentFrameAnimation<TSegment>
    : EnemyProjectileSilentAnimation<TSegment, EnemyProjectileFrameId>, IStateGraphNode
    where TSegment : struct
{
    private protected EnemyProjectileSilentFrameAnimation(TSegment startsAt,
        Animation<TSegment> animation)
        : base(startsAt, animation)
    {
    }

    /// <summary>
    /// Identity mapping: the stored frame id is what gets shown, and sealing keeps subclasses from
    /// changing it.
    /// </summary>
    private protected sealed override EnemyProjectileFrameId Present(
        EnemyProjectileFrameId frame) => frame;

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(IStateGraphWriter __writer)
    {
        // Base levels are written first so the stream lines up with the restore constructor, where
        // base(...) reads before this body runs.
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(IStateGraphVisitor __visitor)
    {
        // Visits the inherited levels, then this level, which has no children to report.
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }
    [SetsRequiredMembers]
    protected EnemyProjectileSilentFrameAnimation(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // Same order as the write side: the base levels have already been read, then come Created
        // and a zero count for this level.
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileSilentFrameAnimation<TSegment>))) return;
        __registry.Name(typeof(EnemyProjectileSilentFrameAnimation<TSegment>),
            new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileSilentFrameAnimation`1",
                typeof(TSegment)));
        // The frame id enum is registered with the same false flag the cue enum gets in the base.
        __registry.Enum<EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
        EnemyProjectileSilentAnimation<TSegment, EnemyProjectileFrameId>.__StateRegister(__registry);
    }}
