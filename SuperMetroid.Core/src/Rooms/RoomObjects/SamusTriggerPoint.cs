/*
 * A fixed pixel that counts as passed once Samus's whole position lies strictly beyond it on both
 * axes. The state-graph code writes Point twice, first under the constructor-argument field
 * "(Point)" and then under the own field "Point". Because Point is a value, the visit has no
 * children.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// A pixel that Samus can pass.
/// </summary>
internal readonly partial record struct SamusTriggerPoint(Position16<RoomPixels> Point) : IStateGraphNode
{
    /// <summary>
    /// Whether Samus has passed this trigger point.
    /// </summary>
    internal bool IsPassedBy(IRoomSamus samus)
    {
        // The null check runs before Position is read, and only the whole-pixel part of the
        // position is compared.
        return IsPassedAt(Ensure.NotNull(samus).Position.Whole);
    }

    internal bool IsPassedAt(Position16<RoomPixels> position)
    {
        // Both comparisons are strict. With Point (10, 20), position (11, 21) passes, while (10,
        // 50) or (50, 20) does not, because equality on either axis fails.
        return Point.X < position.X && Point.Y < position.Y;
    }

    /// <summary>
    /// The argument field is written first and the own field after it, both with the same Point.
    /// </summary>
    internal void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint_0);
        __writer.WriteValue(Point);
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(__writer);
    }

    internal void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint_0);
        __writer.WriteValue(Point);
    }

    /// <summary>
    /// Left empty because Point is written as a value and has no child nodes.
    /// </summary>
    internal void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(IStateGraphVisitor __visitor)
    {
    }

    internal void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint))) return;
        __registry.Node<SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(__writer);
        }, __reader => new SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint(__visitor);
        });
        // Also registers the Position16 node so the registry knows the type of Point.
        SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint", "Point");
    /// <summary>
    /// Argument descriptor, named "(Point)" to keep it apart from the own-field descriptor above.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomObjects_SamusTriggerPoint_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint", "(Point)");
}
