/*
 * Plays the frame animation of one Botwoon body segment, built on the silent enemy-projectile
 * frame animation and fed by BotwoonAnimations. A new instance starts on the body animation that
 * begins with the given segment, and Install switches only when the requested segment differs from
 * the one playing. The class adds no saved fields of its own, so state-graph writing, visiting and
 * restoring pass through to the base class with an empty own-field group.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal sealed partial class BotwoonSegmentAnimation :
    EnemyProjectileSilentFrameAnimation<BotwoonBodyAnimationSegment>,
    IStateGraphNode
{
    internal BotwoonSegmentAnimation(
        BotwoonBodyAnimationSegment segment): base(
            segment,
            BotwoonAnimations.BodyStartingWith(segment)) { }

    /// <summary>
    /// Returns false and leaves the current animation running when the requested segment is already
    /// playing, so calling it every frame with the same segment does not restart the frames.
    /// Otherwise it restarts from that segment's body animation and returns true.
    /// </summary>
    internal bool Install(
        BotwoonBodyAnimationSegment animation)
    {
        if (PlayingSegment == animation)
        {
            return false;
        }
        Start(animation, BotwoonAnimations.BodyStartingWith(animation));
        return true;
    }

    /// <summary>
    /// Supplies the base class with the body segment table it plays frames from.
    /// </summary>
    private protected override IUnpausedAnimationPlay<
            BotwoonBodyAnimationSegment,
            EnemyProjectileFrameId,
            NoAnimationCue> Segments =>
        BotwoonAnimations.BodySegments;

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(__writer);
        __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileSilentFrameAnimation_1(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(__visitor);
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor be used without an object initializer for required
    /// members. The base reads its state first; this instance is then reported to the reader before
    /// the empty own-field group is read, matching the writer's order.
    /// </summary>
    [SetsRequiredMembers]
    private BotwoonSegmentAnimation(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentAnimation)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentAnimation>(
            new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentAnimation", global::System.Array.Empty<global::System.Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(__writer),
            __reader => new BotwoonSegmentAnimation(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonSegmentAnimation(__visitor),
            null);
        // Also registers the generic base type, whose fields make up all of this class's saved
        // state.
        EnemyProjectileSilentFrameAnimation<BotwoonBodyAnimationSegment>.__StateRegister(__registry);
    }
}
