/*
 * Holds the state of one ice particle: an orbit around a special attack particle, set up by the
 * orbiting base state, plus a lifetime countdown that starts at 600 updates. In the state graph it
 * saves two of the base constructor's arguments, part and turnPerUpdate, ahead of every field so a
 * reader can rebuild the orbit. The orbit start and the 32 are not saved, because the constructor
 * takes them from part and from the literal. After the arguments come this class's own field, then
 * the own fields of each base level from the nearest base outward.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class IceParticleState : OrbitingParticleState, IStateGraphNode
{
    /// <summary>
    /// The orbit start comes from the particle itself and the 32 is fixed, so only part and
    /// turnPerUpdate vary between instances.
    /// </summary>
    public IceParticleState(
        SpecialAttackParticle part, TrigonometryAngle turnPerUpdate)
        : base(part, part.OrbitStart, 32, turnPerUpdate) { }

    /// <summary>
    /// Each instance gets its own countdown of 600 updates. The property has no setter, so the same
    /// countdown object stays for the instance's life.
    /// </summary>
    internal UpdateCountdown Lifetime { get; } = UpdateCountdown.Lasting(600);

    /// <summary>
    /// Constructor arguments come first, at base argument positions 0 then 3, with turnPerUpdate
    /// written as a value. Own fields follow, then the fields of each base level. A reader must
    /// consume them in exactly this sequence.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_IceParticleState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_IceParticleState_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Samus_Projectiles_OrbitingParticleState_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_IceParticleState_1);
        __writer.WriteValue(__StateArgument_SuperMetroid_Core_Samus_Projectiles_OrbitingParticleState_3());
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_IceParticleState(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_OrbitingParticleState(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_SpecialAttackParticleState(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(__writer);
    }

    /// <summary>
    /// Declares a single field, Lifetime.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_IceParticleState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_IceParticleState_0);
        __writer.Write(Lifetime);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_IceParticleState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_IceParticleState_0, Lifetime);
    }

    /// <summary>
    /// Visits the base state first, then Lifetime.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_IceParticleState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Samus_Projectiles_OrbitingParticleState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_IceParticleState(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => global::SuperMetroid.Core.Samus.Projectiles.IceParticleState.__StateRegister(__registry);
    /// <summary>
    /// Registers the node only once; a false result from Begin ends the call.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.IceParticleState)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Samus.Projectiles.IceParticleState>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.IceParticleState"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Projectiles.IceParticleState __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_IceParticleState(__writer); }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Samus.Projectiles.IceParticleState(__reader, default), (global::SuperMetroid.Core.Samus.Projectiles.IceParticleState __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_IceParticleState(__visitor); }, null);
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_IceParticleState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.IceParticleState", "Lifetime");
    /// <summary>
    /// Keys for the saved constructor arguments. The names in parentheses keep them apart from
    /// ordinary field keys.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_IceParticleState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.IceParticleState", "(part)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_IceParticleState_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.IceParticleState", "(turnPerUpdate)");
}
