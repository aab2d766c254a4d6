/*
 * Moves a hyper beam shot each update by handing the terrain, the held state and the camera to the
 * shot motion's FlyHyperBeam. It keeps no state of its own, so its state graph entry writes and
 * reads zero fields after whatever the base behavior stores.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Hyper Beam carried through its flight.
/// </summary>
internal sealed partial class HyperBeamFlight : SamusShotBehavior, IStateGraphNode
{
    /// <summary>
    /// All the work is delegated; nothing is returned or stored here.
    /// </summary>
    internal override void Run(SamusShotUpdate update)
    {
        update.Shots.Motion
            .FlyHyperBeam(update.Terrain, update.Held, update.Camera);
    }

    /// <summary>
    /// Writes the base behavior's state first and this class's empty field list second. The reading
    /// constructor follows the same order through its base call.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(__writer);
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(__visitor);
    }

    /// <summary>
    /// Plain constructor for normal use; the reader constructor below rebuilds saved state.
    /// </summary>
    public HyperBeamFlight() { }

    /// <summary>
    /// The base constructor reads its fields before this body registers the instance and reads the
    /// empty field list.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private HyperBeamFlight(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight.__StateRegister(__registry);
    /// <summary>
    /// Registers the node only once; a false result from Begin means the type was already
    /// registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(__writer); }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight(__reader, default), (global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_HyperBeamFlight(__visitor); }, null);
    }
}
