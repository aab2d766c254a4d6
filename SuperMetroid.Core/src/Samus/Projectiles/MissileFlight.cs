/*
 * Moves a missile each update by handing the terrain, Samus, the held state, the missile's own
 * MissileShotState, the camera and Samus's bombs to the shot motion's FlyMissile. Per-missile data
 * such as its ignition lives in that state object rather than here. This behavior therefore writes
 * zero fields of its own to the state graph after the base stateful behavior.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Missile carried through its flight.
/// </summary>
internal sealed partial class MissileFlight : SamusStatefulShotBehavior<MissileShotState>, IStateGraphNode
{
    /// <summary>
    /// The state argument is the same object FlyMissile receives, so any change it makes lands in
    /// that missile's state.
    /// </summary>
    internal override void Run(SamusShotUpdate update, MissileShotState state)
    {
        update.Shots.Motion.FlyMissile(
            update.Terrain,
            update.Samus,
            update.Held,
            state,
            update.Camera,
            update.SamusBombs);
    }

    /// <summary>
    /// Writes the base stateful behavior first, then an empty own field list.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_MissileFlight(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusStatefulShotBehavior_1(__writer);
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_MissileFlight(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_MissileFlight(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_MissileFlight(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_MissileFlight(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusStatefulShotBehavior_1(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_MissileFlight(__visitor);
    }

    public MissileFlight() { }

    /// <summary>
    /// The base constructor reads its fields before this body runs.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private MissileFlight(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => global::SuperMetroid.Core.Samus.Projectiles.MissileFlight.__StateRegister(__registry);
    /// <summary>
    /// Registers the node only once, then the base behavior closed over MissileShotState.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.MissileFlight)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Samus.Projectiles.MissileFlight>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.MissileFlight"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Projectiles.MissileFlight __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_MissileFlight(__writer); }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Samus.Projectiles.MissileFlight(__reader, default), (global::SuperMetroid.Core.Samus.Projectiles.MissileFlight __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_MissileFlight(__visitor); }, null);
        global::SuperMetroid.Core.Samus.Projectiles.SamusStatefulShotBehavior<global::SuperMetroid.Core.Samus.Projectiles.MissileShotState>.__StateRegister(__registry);
    }
}
