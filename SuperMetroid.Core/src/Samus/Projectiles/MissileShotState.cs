/*
 * Tracks whether a missile shot has ignited. It starts with an unignited ignition, and Ignite
 * switches it to an ignited one carrying a speed. The shot-kind queries from the base class are
 * answered either by asking the current ignition or with fixed values. The single Ignition field
 * is written, visited and read through the state graph. Its write and restore methods are
 * protected, so a type derived from this unsealed class can call them for this level.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A missile shot, before and after its ignition.
/// </summary>
internal partial class MissileShotState : SamusShotKindState, IStateGraphNode
{
    /// <summary>
    /// Only an unignited ignition can be passed in, so every new state starts before ignition. The
    /// value goes through NotNull before it is stored.
    /// </summary>
    internal MissileShotState(SamusMissileIgnition.Unignited ignition)
    {
        Ignition = ignition.NotNull();
    }

    /// <summary>
    /// Only Ignite and the reading members change it.
    /// </summary>
    internal SamusMissileIgnition Ignition { get; private set; }

    /// <summary>
    /// Replaces the ignition with an ignited one at the given speed. Calling it again replaces it
    /// again with the new speed.
    /// </summary>
    internal void Ignite(SignedEightEight speed)
    {
        Ignition = new SamusMissileIgnition.Ignited(speed);
    }

    /// <summary>
    /// Sealed, so derived states cannot override it. The answer comes from whichever ignition is
    /// current.
    /// </summary>
    internal sealed override bool AwaitsIgnitionAsFired => Ignition.AwaitsIgnitionAsFired;

    /// <summary>
    /// A missile state always reports null here.
    /// </summary>
    internal override int? NamedLinkPlace => null;

    /// <summary>
    /// Sealed and always false for every missile state.
    /// </summary>
    internal sealed override bool DeletesItselfAfterEnemyHit => false;

    /// <summary>
    /// Asks the current ignition, passing null as its argument.
    /// </summary>
    internal override BeamFiredOverLastShot.ReplacedShot ReplacedByBeam =>
        Ignition.ReplacedByBeam(null);

#pragma warning disable CS8618 // Non-nullable field 'Ignition' must contain a value. Initialized during read.
    /// <summary>
    /// Writes the base state first, then Ignition.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_MissileShotState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(__writer);
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_MissileShotState(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_MissileShotState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_MissileShotState_0);
        __writer.Write(Ignition);
    }

    /// <summary>
    /// Writes the same single Ignition field as the own writer above, for use when a derived type
    /// writes each level in turn.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_MissileShotState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_MissileShotState_0);
        __writer.Write(Ignition);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_MissileShotState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_MissileShotState_0, Ignition);
    }

    protected void __StateVisit_SuperMetroid_Core_Samus_Projectiles_MissileShotState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_MissileShotState(__visitor);
    }

    /// <summary>
    /// Reads the one Ignition field that the writers above produce, for a derived type restoring
    /// this level on its own.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Projectiles_MissileShotState(global::SuperMetroid.Core.IStateGraphReader __reader)
    {
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_MissileShotState_0);
        Ignition = __reader.Read<global::SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition>();
    }

    /// <summary>
    /// The base constructor reads its state first. The instance is then registered with the reader
    /// before Ignition is read, in the order it was written.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected MissileShotState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_MissileShotState_0);
        Ignition = __reader.Read<global::SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition>();
    }
#pragma warning restore CS8618 // Non-nullable field 'Ignition' must contain a value. Initialized during read.

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => global::SuperMetroid.Core.Samus.Projectiles.MissileShotState.__StateRegister(__registry);
    /// <summary>
    /// Registers the node only once; a false result from Begin ends the call.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.MissileShotState)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Samus.Projectiles.MissileShotState>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.MissileShotState"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Projectiles.MissileShotState __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_MissileShotState(__writer); }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Samus.Projectiles.MissileShotState(__reader, default), (global::SuperMetroid.Core.Samus.Projectiles.MissileShotState __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_MissileShotState(__visitor); }, null);
    }

    /// <summary>
    /// Key for Ignition. Writing, reading and visiting all use it.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_MissileShotState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.MissileShotState", "Ignition");
}
