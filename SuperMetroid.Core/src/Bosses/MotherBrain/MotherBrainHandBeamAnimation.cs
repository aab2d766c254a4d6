/*
 * Wraps the hand beam's enemy projectile animation so that it starts at the Stage segment of
 * MotherBrainHandBeamAnimations, plays that class's shared segment table, and sends cues through a
 * runner built from the owner. The rest of the class saves and restores it in the state graph.
 * Writes and visits go to the base class first and then to this class, which adds zero fields, and
 * the reading constructor follows the same order.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The hand beam projectile's frame animation.
/// </summary>
internal sealed partial class MotherBrainHandBeamAnimation
    : EnemyProjectileFrameAnimation<MotherBrainHandBeamSegment, MotherBrainHandBeamCue>, IStateGraphNode
{
    /// <summary>
    /// Indexes StartingAt by Stage, the one key that table is built with, so passing another
    /// segment here would throw KeyNotFoundException. The owner receives cues through the runner
    /// from EnemyProjectileCueRunner.By.
    /// </summary>
    public MotherBrainHandBeamAnimation(
        IEnemyProjectileCues<MotherBrainHandBeamCue> owner)
        : base(
            MotherBrainHandBeamSegment.Stage,
            MotherBrainHandBeamAnimations.StartingAt[
                MotherBrainHandBeamSegment.Stage],
            EnemyProjectileCueRunner<
                    MotherBrainHandBeamSegment,
                    MotherBrainHandBeamCue>
                .By(owner))
    {
    }

    /// <summary>
    /// Every instance returns the same static table, so the segments are shared rather than held
    /// per projectile.
    /// </summary>
    private protected override IUnpausedAnimationPlay<
            MotherBrainHandBeamSegment,
            EnemyProjectileFrameId,
            MotherBrainHandBeamCue>
        Segments => MotherBrainHandBeamAnimations.Segments;

    /// <summary>
    /// Base fields are written before this class's own, and the reading constructor reads them in
    /// that same order; swapping the two calls would misalign a restore.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__writer);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(IStateGraphWriter __writer)
    {
        // Records zero own fields, matched by the Fields(0) call in the reading constructor.
        __writer.Fields(0);
    }

    /// <summary>
    /// Empty because this class adds no state of its own to visit beyond its base.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(__visitor);
    }

    /// <summary>
    /// The base constructor reads the base state first. Then this instance is reported to the
    /// reader with Created, and its zero own fields are read, mirroring the write order.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private MotherBrainHandBeamAnimation(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// Registers this node's state graph shape.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Registers the node, its segment and cue enums, and the base animation.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MotherBrainHandBeamAnimation)))
            return;
        // Hooks up the writer, reader and visitor entry points; the reader path passes a default
        // StateGraphRestore.
        __registry.Node<MotherBrainHandBeamAnimation>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamAnimation"),
            (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(__writer); },
            __reader => new MotherBrainHandBeamAnimation(__reader, default(StateGraphRestore)),
            (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainHandBeamAnimation(__visitor); },
            null);
        __registry.Enum<MotherBrainHandBeamSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment"), false);
        __registry.Enum<MotherBrainHandBeamCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue"), false);
        // Registers the generic base for this segment and cue pair, whose state is written before
        // this class's own.
        EnemyProjectileFrameAnimation<MotherBrainHandBeamSegment, MotherBrainHandBeamCue>.__StateRegister(__registry);
    }
}
