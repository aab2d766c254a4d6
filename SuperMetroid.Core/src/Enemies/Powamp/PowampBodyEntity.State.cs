/*
 * Lets the state graph save, restore and walk a PowampBodyEntity. Saving writes seven constructor
 * arguments in the public constructor's parameter order: species, the base's occupant, place and
 * common values, settings, balloon and state. It then writes an empty own block and the base
 * class's own fields. Restoring goes through a constructor that takes the reader, so reading has
 * to consume that same order. Visiting walks the base class first and then this class's four
 * children, and registration records the node once plus four method entries keyed by signature
 * strings.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Powamp;

partial class PowampBodyEntity : SuperMetroid.Core.IStateGraphNode
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Declares seven fields, one for each Field/Write pair below, each tag written just before
        // its value.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_0);
        __writer.Write(species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_1);
        // These three values come from the base class's argument accessors and fill the occupant,
        // place and common slots, as the argument field names below show.
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_4);
        __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_5);
        __writer.Write(balloon);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_6);
        __writer.Write(state);
        // After the arguments come this class's own block, which declares zero fields, and then
        // the base class's own fields, so inherited data follows the seven arguments.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    /// <summary>
    /// The order here is Settings, balloon, state, species, which is not the write order; the
    /// ownShot, ownBomb and ownPowerBomb caches are neither written nor visited in this file.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_1, balloon);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_2, state);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_3, species);
    }
    /// <summary>
    /// Inherited children are visited before this class's own, so a visitor meets the base graph
    /// first.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(__visitor);
    }
    void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing below is registered and the method returns at once.
        if (!__registry.Begin(typeof(PowampBodyEntity)))
        {
            return;
        }
        // The reader delegate builds the entity through a constructor taking the reader and a
        // default StateGraphRestore, while the writer and visitor delegates call the restore-order
        // writer and the combined visit above.
        __registry.Node<PowampBodyEntity>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(__writer), (__reader) => new PowampBodyEntity(__reader, default(SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity(__visitor));
        // Each Method entry pairs a full signature string with a lookup that yields the bound
        // method when the target is a PowampBodyEntity and null for any other object. The two
        // CarryShotOnToBalloon overloads differ only by the context type named in their strings.
        __registry.Method<global::System.Action<global::SuperMetroid.Core.Enemies.EnemyBombHitContext>>("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity::CarryShotOnToBalloon(SuperMetroid.Core.Enemies.EnemyBombHitContext)", (__target) => __target is PowampBodyEntity __value ? __value.CarryShotOnToBalloon : null);
        __registry.Method<global::SuperMetroid.Core.Enemies.EnemyPowerBombStage>("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity::CarryPowerBombOnToBalloon(SuperMetroid.Core.Enemies.EnemyPowerBombContext)", (__target) => __target is PowampBodyEntity __value ? __value.CarryPowerBombOnToBalloon : null);
        __registry.Method<global::System.Func<global::SuperMetroid.Core.Enemies.RoomEnemyPlace, bool>>("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity::RefusesContact(SuperMetroid.Core.Enemies.RoomEnemyPlace)", (__target) => __target is PowampBodyEntity __value ? __value.RefusesContact : null);
        __registry.Method<global::System.Action<global::SuperMetroid.Core.Enemies.EnemyShotHitContext>>("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity::CarryShotOnToBalloon(SuperMetroid.Core.Enemies.EnemyShotHitContext)", (__target) => __target is PowampBodyEntity __value ? __value.CarryShotOnToBalloon : null);
    }
    /// <summary>
    /// Descriptors named after the members tag the visited children; their index suffix follows
    /// visit order, so _0 is Settings and _3 is species.
    /// </summary>
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "Settings");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "balloon");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "state");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_3 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "species");
    /// <summary>
    /// Descriptors with parenthesized names tag constructor arguments in restore order, so _0 is
    /// species and _6 is state.
    /// </summary>
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "(species)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "(occupant)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "(place)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_3 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "(common)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_4 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "(settings)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_5 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "(balloon)");
    private static readonly SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Powamp_PowampBodyEntity_6 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity", "(state)");
}
