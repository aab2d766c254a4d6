/*
 * Tells whether a room enemy has already been fed on: it asks for the victim's feeder among the
 * room's enemies in update order and accepts it only when that feeder's entity is a Baby Metroid
 * whose state is Dormant. The enemy list is its only state. Saving writes that list as the single
 * constructor argument followed by an empty own-field list, and the visit walks it.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Answers whether a victim has already been fed on from the enemies that are in the room:
/// its feeder must be a Baby Metroid that has gone dormant.
/// </summary>
internal sealed partial class BabyMetroidFeeding(EnemyPlaces enemies) : IBabyMetroidFeeding, IStateGraphNode
{
    /// <summary>
    /// Every condition must hold, so a null feeder, a feeder whose entity is not a
    /// BabyMetroidEntity, or a Baby Metroid in any action other than Dormant gives false; a victim
    /// whose feeder is a Baby Metroid still in another action counts as not yet fed on.
    /// </summary>
    public bool HasAlreadyFedOn(RoomEnemyPlace victim)
    {
        return BabyMetroidVictim.FeederOf<RoomEnemyPlace>(enemies.InUpdateOrder, victim)?.Entity is BabyMetroidEntity
            {
                State: { Action: BabyMetroidAction.Dormant }
            };
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(IStateGraphWriter __writer)
    {
        // One field, the enemy list passed to the constructor, is written before the empty
        // own-field list.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding_0);
        __writer.Write(enemies);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding_0, enemies);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers the save, restore and visit callbacks under the full type name, returning at once
    /// when Begin reports false.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BabyMetroidFeeding)))
        {
            return;
        }
        __registry.Node<BabyMetroidFeeding>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFeeding"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(__writer),
            __reader => new BabyMetroidFeeding(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding(__visitor),
            null
        );
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFeeding", "enemies");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidFeeding_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFeeding", "(enemies)");
}
