/*
 * Holds one room level's foreground and background block appearances in two private arrays,
 * checked against the level's size when built through the public constructor. Both planes must
 * hold exactly size.Area entries, and they are copied in, so later changes to the caller's buffers
 * do not reach the artwork. Callers read them through read-only memory views. The type also writes
 * itself as four labelled fields to a state graph writer, restores itself from a reader in the
 * same order, and registers the array and extent types it stores.
 */
using System;
using System.IO;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms;

/// <summary>Foreground and background block appearances of one room
/// level, one entry per block in each plane.</summary>
public sealed partial class RoomLevelArtwork : IStateGraphNode
{
    /// <summary>
    /// Nothing shown writes into these arrays after construction, and callers see them only as
    /// ReadOnlyMemory.
    /// </summary>
    private readonly RoomBlockAppearance[] foreground;
    private readonly RoomBlockAppearance[] background;

    public RoomLevelArtwork(RoomLevelId level, Extent16<RoomBlocks> size,
        ReadOnlySpan<RoomBlockAppearance> foreground, ReadOnlySpan<RoomBlockAppearance> background)
    {
        // Only the level's Name is checked for null here; the rest of the id is taken as given.
        Ensure.NotNull(level.Name, "level.Name");
        // Size is checked before Area is read, so a zero or negative extent never reaches the
        // length check. For example, a width of 0 throws ArgumentOutOfRangeException.
        if (size.X <= 0 || size.Y <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(size), "Room layout dimensions must be positive.");
        }

        var count = size.Area;
        // Both planes must match the area exactly. If Area is 224, a 224-entry foreground with a
        // 223-entry background throws InvalidDataException.
        if (foreground.Length != count || background.Length != count)
        {
            throw new InvalidDataException($"Room layout {level} needs {count} blocks in each plane.");
        }
        Level = level;
        Size = size;
        // ToArray copies each span into a new array, so the artwork owns its storage.
        this.foreground = foreground.ToArray();
        this.background = background.ToArray();
    }

    public RoomLevelId Level { get; }

    public Extent16<RoomBlocks> Size { get; }

    /// <summary>
    /// These wrap the private arrays without copying. Each has Size.Area entries when built by the
    /// public constructor.
    /// </summary>
    public ReadOnlyMemory<RoomBlockAppearance> Foreground => foreground;
    public ReadOnlyMemory<RoomBlockAppearance> Background => background;
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_0 = new("SuperMetroid.Core.Rooms.RoomLevelArtwork", "foreground");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_1 = new("SuperMetroid.Core.Rooms.RoomLevelArtwork", "background");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_2 = new("SuperMetroid.Core.Rooms.RoomLevelArtwork", "Level");
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_3 = new("SuperMetroid.Core.Rooms.RoomLevelArtwork", "Size");
    void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomLevelArtwork(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomLevelArtwork(__writer);
    }
    void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomLevelArtwork(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        // Writes foreground, background, Level and Size in that order, which is the order the
        // reader constructor reads them back.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_0);
        __writer.Write(foreground);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_1);
        __writer.Write(background);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_2);
        __writer.WriteValue(Level);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_3);
        __writer.WriteValue(Size);
    }
    void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomLevelArtwork(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        // Visits the two arrays and Level as children; Size is written but not visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_0, foreground);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_1, background);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_2, Level);
    }
    void __StateVisit_SuperMetroid_Core_Rooms_RoomLevelArtwork(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomLevelArtwork(__visitor);
    }
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomLevelArtwork(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_0);
        foreground = __reader.Read<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_1);
        background = __reader.Read<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_2);
        Level = __reader.Read<global::SuperMetroid.Core.Rooms.LevelData.RoomLevelId>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomLevelArtwork_3);
        Size = __reader.Read<global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.RoomBlocks>>();
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) { __StateRegister(__registry); }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomLevelArtwork))) {
            return;
        }
        __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Rooms.RoomLevelArtwork", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Rooms.RoomLevelArtwork __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomLevelArtwork(__writer), (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Rooms.RoomLevelArtwork(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (global::SuperMetroid.Core.Rooms.RoomLevelArtwork __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomLevelArtwork(__visitor));
        // Besides the node itself, registers the appearance array type and the extent type that
        // the writer stores.
        __registry.Array<global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance>();
        global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.RoomBlocks>.__StateRegister(__registry);
    }
}
