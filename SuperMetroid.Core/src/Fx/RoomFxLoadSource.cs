/*
 * Bundles five inputs for loading a room's FX into an immutable record: the FX selection, a door,
 * a random number, a room and a supplied effect definition. The record can be saved and restored
 * through the state graph. __StateRegister gives the registry three callbacks: a writer, a factory
 * that calls the private reading constructor, and a visitor. The writer emits the five fields in a
 * fixed order, and the reading constructor must consume them in that same order. The visitor
 * reports only the four object-valued fields as children.
 */
namespace SuperMetroid.Core.Fx;

using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;

internal sealed partial record RoomFxLoadSource : IStateGraphNode
{
    /// <summary>
    /// Each descriptor pairs the owner type name with a property name, and the suffix is the
    /// field's position. The reader, writer and visitor all refer to these same instances, so
    /// renaming a property means updating its descriptor string too.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_0 = new("SuperMetroid.Core.Fx.RoomFxLoadSource", "Fx");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_1 = new("SuperMetroid.Core.Fx.RoomFxLoadSource", "Door");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_2 = new("SuperMetroid.Core.Fx.RoomFxLoadSource", "RandomNumber");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_3 = new("SuperMetroid.Core.Fx.RoomFxLoadSource", "Room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_4 = new("SuperMetroid.Core.Fx.RoomFxLoadSource", "SuppliedDefinition");

    public RoomFxLoadSource()
    {
    }

    [SetsRequiredMembers]
    private RoomFxLoadSource(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any of its fields is read, so the reader
        // knows the new object before its children are restored.
        __reader.Created(this);
        // This count of 5 must match Fields(5) in the writer and the number of Field/Read pairs
        // that follow, or the stream and the object fall out of step.
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_0);
        Fx = __reader.Read<RoomFxSelection>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_1);
        Door = __reader.Read<DoorDefinition>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_2);
        // The value is assigned through the init accessor, so a restored number faces the same
        // range check as one set by a caller.
        RandomNumber = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_3);
        Room = __reader.Read<RoomDefinition>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_4);
        SuppliedDefinition = __reader.Read<RoomEffectDefinition>();
    }

    public required RoomFxSelection Fx { get; init; }

    public required DoorDefinition Door { get; init; }

    public required int RandomNumber
    {
        get;
        // The bounds 0x0000 and 0xFFFF admit exactly the 65,536 values of an unsigned 16-bit
        // number, so 0xFFFF is inside the range while 0x10000 and -1 are outside it. The field
        // keeps whatever the call returns.
        init => field = Ensure.BetweenInclusive(minimum: 0x0000, maximum: 0xFFFF, value, nameof(value));
    }

    public required RoomDefinition Room { get; init; }

    public required RoomEffectDefinition SuppliedDefinition { get; init; }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops here and adds no node for this type.
        if (!__registry.Begin(typeof(RoomFxLoadSource)))
        {
            return;
        }

        __registry.Node<RoomFxLoadSource>(
            name: new StateGraphName("SuperMetroid.Core.Fx.RoomFxLoadSource", Array.Empty<Type>()),
            write: static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_RoomFxLoadSource(__writer),
            create: static __reader => new(__reader, default),
            visit: static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_RoomFxLoadSource(__visitor));
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_RoomFxLoadSource(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Fx_RoomFxLoadSource(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Fx_RoomFxLoadSource(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_0);
        __writer.Write(Fx);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_1);
        __writer.Write(Door);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_2);
        __writer.WriteScalar<int>(RandomNumber);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_3);
        __writer.Write(Room);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_4);
        __writer.Write(SuppliedDefinition);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Fx_RoomFxLoadSource(IStateGraphVisitor __visitor)
    {
        // RandomNumber is not listed because only the object-valued fields are reported as
        // children; the writer alone carries the scalar.
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_0, Fx);
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_1, Door);
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_3, Room);
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_RoomFxLoadSource_4, SuppliedDefinition);
    }

    private void __StateVisit_SuperMetroid_Core_Fx_RoomFxLoadSource(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Fx_RoomFxLoadSource(__visitor);
    }
}
