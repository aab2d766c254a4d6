/*
 * Plays the frame animation of a Torizo projectile, starting from a chosen segment and passing
 * cues to an owner that decides branching. It keeps that owner both for the base cue runner and as
 * its own field so the link can be saved and visited. The state graph writer saves the base state
 * first and then the owner, and the restoring constructor reads them back in that same order.
 * Registration adds this node, the segment enum and the base animation type.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.Torizo;

internal sealed partial class TorizoProjectileAnimation
    : EnemyProjectileFrameAnimation<TorizoProjectileSegment, TorizoProjectileCue>, IStateGraphNode
{
    /// <summary>
    /// The same object given to the base class's cue runner, kept here so saving and visiting can
    /// reach it.
    /// </summary>
    private readonly IEnemyProjectileBranchingCues<TorizoProjectileSegment, TorizoProjectileCue> owner;

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation_0 =
        new("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileAnimation", "owner");

    /// <summary>
    /// Begins at the segment of the first phase, so the animation must have at least one phase or
    /// indexing Phases[0] throws.
    /// </summary>
    public TorizoProjectileAnimation(
        IEnemyProjectileBranchingCues<TorizoProjectileSegment, TorizoProjectileCue> owner,
        Animation<TorizoProjectileSegment> animation)
        : base(
            animation.Phases[0].Segment,
            animation,
            EnemyProjectileCueRunner<TorizoProjectileSegment, TorizoProjectileCue>.By(owner))
    {
        this.owner = owner;
    }

    /// <summary>
    /// Looks up the animation that starts at the given segment in the shared table, then starts at
    /// that animation's first phase.
    /// </summary>
    internal TorizoProjectileAnimation(
        IEnemyProjectileBranchingCues<TorizoProjectileSegment, TorizoProjectileCue> owner,
        TorizoProjectileSegment segment)
        : this(owner, TorizoProjectileAnimations.StartingAt[segment])
    {
    }

    /// <summary>
    /// Every instance uses the same shared segment table rather than one built from its own
    /// animation.
    /// </summary>
    private protected override IUnpausedAnimationPlay<TorizoProjectileSegment, EnemyProjectileFrameId, TorizoProjectileCue> Segments
        => TorizoProjectileAnimations.Segments;

    /// <summary>
    /// Reads the base state through the base constructor before reading anything of its own,
    /// matching the write order of base first and then owner.
    /// </summary>
    [SetsRequiredMembers]
    private TorizoProjectileAnimation(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // Marks this instance as created before its own field is read, then reads exactly one
        // field, the owner.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation_0);
        owner = __reader.Read<IEnemyProjectileBranchingCues<TorizoProjectileSegment, TorizoProjectileCue>>();
    }

    /// <summary>
    /// Base state must come before the owner here, or the restoring constructor would read the
    /// fields in the wrong order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__writer);
        __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation_0);
        __writer.Write(owner);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(IStateGraphVisitor __visitor)
        => __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation_0, owner);

    /// <summary>
    /// Walks the base children first and then the owner as a child, in the same order as the
    /// writer.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TorizoProjectileAnimation))) return;

        // Passes null as the final argument, unlike the posture type, which supplies a field
        // listing there.
        __registry.Node<TorizoProjectileAnimation>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileAnimation"),
            (IStateGraphWriter __writer, TorizoProjectileAnimation __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(__writer),
            (IStateGraphReader __reader) => new TorizoProjectileAnimation(__reader, default(StateGraphRestore)),
            (TorizoProjectileAnimation __value, IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoProjectileAnimation(__visitor),
            null);
        __registry.Enum<TorizoProjectileSegment>(
            new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSegment"), false);
        // Registers the generic base with the same segment and cue types, since this node's saved
        // state starts with the base fields.
        EnemyProjectileFrameAnimation<TorizoProjectileSegment, TorizoProjectileCue>.__StateRegister(__registry);
    }
}
