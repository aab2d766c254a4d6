/*
 * Plays an enemy death-and-drop animation on the shared projectile frame-animation base, sends its
 * cues to an owner through a cue runner, and saves and restores itself through the state graph.
 * Saving writes the base class's state before owner, and the private reading constructor reads
 * them in the same order. __StateRegister adds this type's write, read and visit delegates, then
 * the segment enum and the closed base type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Deaths;

/// <summary>
///     The driver for a single segment of the enemy-death-and-drop animation.
/// </summary>
internal sealed partial class EnemyDeathAndDropAnimation :
    EnemyProjectileFrameAnimation<EnemyDeathAndDropSegment, EnemyDeathAndDropCue>, IStateGraphNode {
    /// <summary>
    /// Kept apart from the cue runner built from it so the state graph can save, restore and visit
    /// it as this class's only own field.
    /// </summary>
    private readonly IEnemyProjectileBranchingCues<EnemyDeathAndDropSegment, EnemyDeathAndDropCue> owner;

    /// <summary>
    /// Starts at the segment of the animation's first phase, so Phases needs at least one entry;
    /// cues go to owner through EnemyProjectileCueRunner.By.
    /// </summary>
    public EnemyDeathAndDropAnimation(
        IEnemyProjectileBranchingCues<EnemyDeathAndDropSegment, EnemyDeathAndDropCue> owner,
        Animation<EnemyDeathAndDropSegment> animation)
        : base(
            animation.Phases[0].Segment,
            animation,
            EnemyProjectileCueRunner<EnemyDeathAndDropSegment, EnemyDeathAndDropCue>.By(owner)
        ) {
        this.owner = owner;
    }

    /// <summary>
    /// Looks up the Animation that begins at segment in EnemyDeathAndDropAnimations.StartingAt,
    /// then runs the public constructor.
    /// </summary>
    internal EnemyDeathAndDropAnimation(
        IEnemyProjectileBranchingCues<EnemyDeathAndDropSegment, EnemyDeathAndDropCue> owner,
        EnemyDeathAndDropSegment segment)
        : this(
            owner,
            EnemyDeathAndDropAnimations.StartingAt[segment]
        ) { }

    /// <summary>
    /// Every instance shares this segment table, whatever segment it started at.
    /// </summary>
    private protected override IUnpausedAnimationPlay<
        EnemyDeathAndDropSegment,
        EnemyProjectileFrameId,
        EnemyDeathAndDropCue
    > Segments => EnemyDeathAndDropAnimations.Segments;

    /// <summary>
    /// Base state first, then owner; the reading constructor depends on this order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(IStateGraphWriter __writer) {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(__writer);
    }

    /// <summary>
    /// Writer and reader pass this same field name to Field, so both sides agree on the owner
    /// entry.
    /// </summary>
    private readonly static StateGraphField __StateField_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation_0 = new(
        "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation",
        "owner"
    )
            ;

    /// <summary>
    /// The count of 1 must equal the reader's Fields(1).
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(IStateGraphWriter __writer) {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation_0);
        __writer.Write(owner);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation_0, owner);
    }

    /// <summary>
    /// Mirrors the write order: the base class's children are visited before owner.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(IStateGraphVisitor __visitor) {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(__visitor);
    }

    /// <summary>
    /// The registered factory passes default for the StateGraphRestore argument, which is forwarded
    /// to the base unchanged.
    /// </summary>
    [SetsRequiredMembers]
    private EnemyDeathAndDropAnimation(IStateGraphReader __reader, StateGraphRestore __restore) : base(
        __reader,
        __restore
    ) {
        // Called after the base has read its fields and before owner is read.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation_0);
        this.owner = __reader
            .Read<global::SuperMetroid.Core.Enemies.Projectiles.IEnemyProjectileBranchingCues<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue>>()
            ;
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // When Begin returns false the method returns at once, so the enum and base type are not
        // registered through this call either.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation))) {
            return;
        }

        __registry.Node(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation",
                global::System.Array.Empty<global::System.Type>()
            ),
            new global::System.Action<IStateGraphWriter, global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation>(
                static (
                    global::SuperMetroid.Core.IStateGraphWriter __writer,
                    global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation __value
                ) => {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(
                        __writer
                    );
                }
            ),
            new global::System.Func<IStateGraphReader, global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation>(
                static (global::SuperMetroid.Core.IStateGraphReader __reader) => new EnemyDeathAndDropAnimation(
                    __reader,
                    default
                )
            ),
            new global::System.Action<
                    global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation,
                    IStateGraphVisitor
                >(
                    static (
                        global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation __value,
                        global::SuperMetroid.Core.IStateGraphVisitor __visitor
                    ) => __value.__StateVisit_SuperMetroid_Core_Enemies_Deaths_EnemyDeathAndDropAnimation(
                        __visitor
                    )
                ),
            null
        );

        // Segment values are part of the saved state, so the enum type is registered here with
        // flags set to false.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment",
                global::System.Array.Empty<global::System.Type>()
            ),
            flags: false
        );

        // Registers the closed base type so its share of the state can be written and read too.
        global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameAnimation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue>.__StateRegister(
            __registry
        );
    }
}
