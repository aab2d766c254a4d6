/*
 * Steps an ice particle in its spreading phase by handing Samus, the held state, the particle's
 * state, Samus's bombs and the camera to the shot combos' StepIceSpread. Unlike the orbit step it
 * also passes the camera, and it always returns null, so this phase reports no sound effect
 * through Step. It has no fields of its own; its state graph entry adds an empty field list after
 * the base behavior's state.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial class IceSpecialAttackSpread : SpecialAttackParticleBehavior<IceParticleState>, IStateGraphNode
{
    private protected override SoundEffectId? Step(
        SamusShotUpdate update, IceParticleState state)
    {
        update.Shots.Combos.StepIceSpread(
            update.Samus,
            update.Held,
            state,
            update.SamusBombs,
            update.Camera);

        // Always null: no sound is reported for a spread step, whatever StepIceSpread did.
        return null;
    }

    /// <summary>
    /// Writes the base state first, then the empty own list; reading follows the same order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SpecialAttackParticleBehavior_1(__writer);
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Samus_Projectiles_SpecialAttackParticleBehavior_1(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(__visitor);
    }

    public IceSpecialAttackSpread() { }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private IceSpecialAttackSpread(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread.__StateRegister(__registry);
    /// <summary>
    /// Registers the node only once, then the shared base behavior for IceParticleState.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(__writer); }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread(__reader, default), (global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => { __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_IceSpecialAttackSpread(__visitor); }, null);
        global::SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleBehavior<global::SuperMetroid.Core.Samus.Projectiles.IceParticleState>.__StateRegister(__registry);
    }
}
