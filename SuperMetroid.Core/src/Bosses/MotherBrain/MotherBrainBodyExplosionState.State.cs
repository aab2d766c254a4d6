/*
 * Represents a Mother Brain body explosion as a projectile state. It adds one fixed offset to the
 * encounter that its base class holds. For state-graph saving, it writes the encounter and offset
 * as constructor arguments, declares zero own fields, and then writes each base class's own
 * fields. Registering the type also registers the offset's type.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;
internal sealed partial class MotherBrainBodyExplosionState : MotherBrainProjectileState, IStateGraphNode
{
    public MotherBrainBodyExplosionState(MotherBrainEnemyState motherBrain, Offset16<RoomPixels> offset)
        : base(motherBrain)
    {
        Offset = offset;
    }

    /// <summary>
    /// The offset has no setter, so it cannot change after construction.
    /// </summary>
    internal Offset16<RoomPixels> Offset { get; }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyExplosionState", "Offset");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyExplosionState", "(motherBrain)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyExplosionState", "(offset)");

    /// <summary>
    /// Writes the encounter, taken from the base accessor, and the offset in constructor order.
    /// Then come this class's empty own-field block, MotherBrainProjectileState's fields and
    /// EnemyProjectileState's fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState_0);
        __writer.Write(__StateArgument_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainProjectileState_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState_1);
        // The offset goes through WriteValue, while the encounter above goes through Write.
        __writer.WriteValue(Offset);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainProjectileState(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(IStateGraphWriter __writer)
    {
        // Writes an explicit count of zero so the layout still has an own-field block for this
        // class.
        __writer.Fields(0);
    }

    /// <summary>
    /// Visits no children, so the offset is never reported as a child.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(IStateGraphVisitor __visitor)
    {
        // Base-class children come first; this class adds none.
        __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainProjectileState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (! __registry.Begin(typeof(MotherBrainBodyExplosionState)))
        {
            return;
        }
        __registry.Node<MotherBrainBodyExplosionState>(new(@"SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyExplosionState"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(__writer), (__reader) => new MotherBrainBodyExplosionState(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainBodyExplosionState(__visitor));
        // Also registers Offset16<RoomPixels>, so the offset's type is described whenever this
        // type is.
        Offset16<RoomPixels>.__StateRegister(__registry);
    }
}
