/*
 * Steps an ice particle in its orbiting phase by passing Samus, the held state, the particle's
 * IceParticleState and Samus's bombs to the shot combos' StepIceOrbit. It returns whatever sound
 * effect id that call gives, which may be none. The behavior keeps no fields, so its state graph
 * entry holds only what the generic base behavior stores. The spread behavior drives the same kind
 * of state but never reports a sound.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class IceSpecialAttackOrbit : SpecialAttackParticleBehavior<IceParticleState>, IStateGraphNode
{
    /// <summary>
    /// Receives the particle's own state. A null result means no sound for this step.
    /// </summary>
    private protected override SoundEffectId? Step(
        SamusShotUpdate update, IceParticleState state)
    {
        return update.Shots.Combos.StepIceOrbit(
            update.Samus,
            update.Held,
            state,
            update.SamusBombs);
    }

    /// <summary>
    /// Writes the base state first, then an empty list of own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SpecialAttackParticleBehavior_1(__writer);
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Samus_Projectiles_SpecialAttackParticleBehavior_1(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(__visitor);
    }

    public IceSpecialAttackOrbit() { }

    /// <summary>
    /// The base constructor reads its part before this body registers the instance and reads the
    /// empty field list.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private IceSpecialAttackOrbit(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit.__StateRegister(__registry);
    /// <summary>
    /// Registers the node only once. It then registers the base behavior closed over
    /// IceParticleState, which the write and visit methods call into.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(__writer); }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit(__reader, default), (global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackOrbit(__visitor); }, null);
        global::SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleBehavior<global::SuperMetroid.Core.Samus.Projectiles.IceParticleState>.__StateRegister(__registry);
    }
}
