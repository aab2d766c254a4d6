/*
 * Holds one page of background tilemap cells and lets the state graph save, restore and walk it.
 * __StateRegister hands the registry this record's name together with write, read and visit
 * callbacks, then registers the cell array type that the single Cells field needs. The writer
 * emits a field count of one, the Cells field identity and the array. The private reader
 * constructor consumes those three items in the same order, so the two sides must change together.
 * Describe only forwards to __StateRegister.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>One 16x16 background page in a room-background tilemap sequence.</summary>
public sealed partial record RoomBackgroundTilemapPage : IStateGraphNode
{
    public required RoomBackgroundTilemapCell[] Cells { get; init; }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, the method stops, so neither the node nor the
        // cell array type is registered a second time.
        if (!__registry.Begin(typeof(RoomBackgroundTilemapPage))) return;
        __registry.Node<RoomBackgroundTilemapPage>(
            new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapPage"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(__writer),
            static (__reader) => new RoomBackgroundTilemapPage(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(__visitor));
        // Registering the cell array type lets the registry handle the Cells array that the write,
        // read and visit callbacks above pass to it.
        __registry.Array<RoomBackgroundTilemapCell>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(IStateGraphWriter __writer)
    {
        // The count, then the field identity, then the value: the reader constructor below expects
        // exactly this sequence.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage_0);
        __writer.Write(Cells);
    }

    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage_0, Cells);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage(__visitor);
    }

    public RoomBackgroundTilemapPage()
    {
    }

    /// <summary>
    /// Cells is required, and this constructor assigns it from the stream, so the attribute lets
    /// restore run without an object initializer.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomBackgroundTilemapPage(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read, ahead of the
        // Fields/Field/Read steps that mirror the writer.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage_0);
        Cells = __reader.Read<RoomBackgroundTilemapCell[]>();
    }

    void IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// This one identity, the owning type name plus "Cells", is shared by the writer, the reader
    /// and the visitor.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Rooms_RoomBackgroundTilemapPage_0 = new("SuperMetroid.AssetExtraction.Rooms.RoomBackgroundTilemapPage", "Cells");
}
