/*
 * Plays a projectile timeline whose cue type is NoAnimationCue, and carries this level's share of
 * state-graph save, visit and restore. Writes and visits run the base levels first and then this
 * level. The restore constructor reads in that same order, because the base constructor runs
 * before this body, and this level contributes only a field count of zero. Registration names the
 * closed generic, registers the cue enum, then registers the timeline base.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>A projectile animation that plays no cue. It carries the timeline
/// machinery the state registry needs; <see cref="PlayToNextFrame"/> continues
/// past every cue with no continuation.</summary>
/// <remarks>The cue enum is registered without an exhaustiveness promise.</remarks>
internal abstract partial class EnemyProjectileSilentAnimation<TSegment, TFrame>
    : EnemyProjectileTimelineAnimation<TSegment, TFrame, NoAnimationCue>, IStateGraphNode
    where TSegment : struct
    where TFrame : struct
{
    /// <summary>
    /// Hands the start segment and animation straight to the timeline base; this level keeps
    /// nothing of its own.
    /// </summary>
    private protected EnemyProjectileSilentAnimation(TSegment startsAt,
        Animation<TSegment> animation)
        : base(startsAt, animation)
    {
    }

    /// <summary>
    /// Sealed, so subclasses can't add cue handling: the static callback ignores both the cue and
    /// the playback and answers null for each one, and being static it can capture neither this nor
    /// the arguments.
    /// </summary>
    private protected sealed override IUnpausedHidingAnimationShown<TSegment, TFrame> PlayToNextFrame(
        EnemyProjectileCueContext context,
        ref Animation<TSegment> animation,
        ref AnimationPlace place) =>
        Segments.PlayToNextFrame(ref animation, ref place,
            static (NoAnimationCue cue, AnimationPlayback<TSegment> _) =>
                null);

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(IStateGraphWriter __writer)
    {
        // The base levels go first because the restore constructor reads them first, so swapping
        // these two calls would misalign a later restore.
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTimelineAnimation_3(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(IStateGraphWriter __writer)
    {
        // This level has no fields, but the count of zero is still written so the reader's
        // Fields(0) matches it.
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileTimelineAnimation_3(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentAnimation_2(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }
    /// <summary>
    /// SetsRequiredMembers lets callers use this constructor without an object initializer for
    /// required members.
    /// </summary>
    [SetsRequiredMembers]
    protected EnemyProjectileSilentAnimation(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // By now the base constructor has read the base levels, so Created and the zero count line
        // up with what the write side emits for this level.
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin answers false the method returns before naming or registering anything.
        if (!__registry.Begin(typeof(EnemyProjectileSilentAnimation<TSegment, TFrame>))) return;
        __registry.Name(typeof(EnemyProjectileSilentAnimation<TSegment, TFrame>),
            new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileSilentAnimation`2",
                typeof(TSegment), typeof(TFrame)));
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        // The timeline base is registered last, with its cue type fixed to NoAnimationCue.
        EnemyProjectileTimelineAnimation<TSegment, TFrame, NoAnimationCue>.__StateRegister(__registry);
    }}
