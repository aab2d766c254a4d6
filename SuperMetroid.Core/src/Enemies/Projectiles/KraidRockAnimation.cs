/*
 * Plays the Kraid rock projectile's frames. The constructor seeds the shared frame-animation base
 * with a segment, the beats that start with that segment and a cue runner bound to the owner, and
 * Segments points the base at the KraidRockAnimations table. The rest registers, writes, rebuilds
 * and visits the animation through the state graph, with the base class's data written first and
 * an empty own block after it.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal sealed partial class KraidRockAnimation : EnemyProjectileFrameAnimation<KraidRockSegment, KraidRockCue>, IStateGraphNode
{
    /// <summary>
    /// The owner receives the cues through EnemyProjectileCueRunner.By. The segment is used twice:
    /// as the first base argument and as the key passed to KraidRockAnimations.StartingWith.
    /// </summary>
    public KraidRockAnimation(IEnemyProjectileCues<KraidRockCue> owner, KraidRockSegment segment)
        : base(segment, KraidRockAnimations.StartingWith(segment), EnemyProjectileCueRunner<KraidRockSegment, KraidRockCue>.By(owner))
    {
    }

    private protected override IUnpausedAnimationPlay<KraidRockSegment, EnemyProjectileFrameId, KraidRockCue> Segments => KraidRockAnimations.Segments;
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimation)))
        {
            return;
        }

        __registry.Node<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimation>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimation"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(__writer);
        }, (__reader) =>
        {
            return new global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimation(__reader, default);
        }, (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(__visitor);
        });
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockCue"), false);
        // The generic base type registers itself last, after this node and the segment and cue
        // enums.
        global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameAnimation<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment, global::SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>.__StateRegister(__registry);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(IStateGraphWriter __writer)
    {
        // Base data is written before the own block, and the restoring constructor reads in the
        // same order: the base part first, then a zero-field own block.
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(__visitor);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_KraidRockAnimation(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor be called without an object initializer for
    /// required members. Created(this) runs only after the base constructor has read its part, and
    /// Fields(0) then matches the empty own block written by __StateWriteOwn.
    /// </summary>
    [SetsRequiredMembers]
    private KraidRockAnimation(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }
}
