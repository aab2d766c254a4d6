/*
 * Registers WallSpacePirateClimb with the state graph and says how its two enum values, Wall and
 * Direction, are written and read back. The registry receives a writer lambda, a reader factory
 * and a visitor lambda, and a packed schema. The writer puts out the two values twice: first under
 * parenthesised argument labels, then under their plain labels. Registration also adds both enum
 * types the fields use.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

#pragma warning disable RS1035

namespace SuperMetroid.Core.Enemies.SpacePirates;

readonly partial record struct WallSpacePirateClimb : IStateGraphNode
{
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_0 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb", "Wall");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_1 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb", "Direction");
    /// <summary>
    /// The parenthesised labels tag the copies written first in restore order. The plain labels
    /// above tag the same values when written as own fields.
    /// </summary>
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_0 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb", "(Wall)");
    static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_1 = new StateGraphField("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb", "(Direction)");

    /// <summary>
    /// Writes two blocks of two fields: the argument copies, then the own fields through
    /// __StateWriteOwn. The packed schema lists the four fields in this same order, so the two must
    /// change together.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(IStateGraphWriter __writer)
    {
        // Announces how many Field/Write pairs follow in this block. Adding or dropping a pair
        // means changing this count too.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_0);
        __writer.WriteEnum<HorizontalDirection>(Wall);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_1);
        __writer.WriteEnum<WallSpacePirateClimbDirection>(Direction);
        __StateWriteOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(__writer);
    }

    /// <summary>
    /// Writes only the plain-labelled fields. Restore order reuses this as its second block.
    /// </summary>
    void __StateWriteOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_0);
        __writer.WriteEnum<HorizontalDirection>(Wall);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb_1);
        __writer.WriteEnum<WallSpacePirateClimbDirection>(Direction);
    }

    /// <summary>
    /// Both values are enums with no nested nodes, so the visitor is given nothing.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(IStateGraphVisitor __visitor)
    {
        return;
    }

    void __StateVisit_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(__visitor);
    }

    /// <summary>
    /// Forwards to the static registration, which can also run without an instance.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, none of the node or enum registrations below are
        // made by this call.
        if (!__registry.Begin(typeof(WallSpacePirateClimb)))
        {
            return;
        }

        // The reader factory hands the reader and a default second argument to a constructor, and
        // that constructor takes on the job of reading the fields back.
        __registry.Node<WallSpacePirateClimb>(
            new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb"),
            (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(__writer); },
            static __reader => new WallSpacePirateClimb(__reader, default),
            (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_SpacePirates_WallSpacePirateClimb(__visitor); },
            packedSchema: "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb{(Wall):SuperMetroid.Core.Spatial.HorizontalDirection;(Direction):SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbDirection;Wall:SuperMetroid.Core.Spatial.HorizontalDirection;Direction:SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbDirection;}");
        // Registers each enum type the written fields use, under its full name.
        __registry.Enum<HorizontalDirection>(
            new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"));
        __registry.Enum<WallSpacePirateClimbDirection>(
            new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbDirection"));
    }

}
#pragma warning restore RS1035
