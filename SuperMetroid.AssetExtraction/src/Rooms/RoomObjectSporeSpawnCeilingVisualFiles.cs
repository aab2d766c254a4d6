/*
 * Describes the Spore Spawn ceiling frames for the shared frame-image code, one frame per
 * SporeSpawnCeilingDraw value. All walks those values, looks each up as a family draw and builds a
 * fixed two-by-two cell layout on that frame's shape through TryGet. VisualId turns a draw back
 * into its enum frame and then into the installed key. Extract and Load share Family, so the
 * written manifest and the loaded pictures use the same frames and IDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The installed rendering of the Spore Spawn ceiling group, keyed
/// by draw.
/// </summary>
public static partial class RoomObjectSporeSpawnCeilingVisualFiles
{
    internal const string VisualFileName = "spore-spawn-ceiling.json";

    /// <summary>
    /// Enum.GetValues returns the values in ascending numeric order, and that order becomes the
    /// manifest order.
    /// </summary>
    private static readonly IReadOnlyList<SporeSpawnCeilingDraw> FrameOrder =
        Enum.GetValues<SporeSpawnCeilingDraw>();

    public static void Extract(ISnesAddressSpace bus, string directory) =>
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);

    public static InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static IEnumerable<RoomObjectDrawLists.DrawList> All
    {
        get
        {
            foreach (SporeSpawnCeilingDraw draw in FrameOrder)
            {
                // DrawListOf throws InvalidDataException if this frame's draw has no shape in the
                // family.
                yield return DrawListOf(SporeSpawnCeilingDraws.Family.Of(draw));
            }
        }
    }

    /// <summary>
    /// This overload first recovers the enum frame from the generic draw, then uses the enum
    /// overload for the key.
    /// </summary>
    internal static string VisualId(RoomObjectDraw request) =>
        VisualId(RoomObjectDrawIdentity.FrameOf<SporeSpawnCeilingDraw>(
            request, "Spore Spawn ceiling draw with a visual ID"));

    internal static string VisualId(SporeSpawnCeilingDraw frame) =>
        SporeSpawnCeilingDrawKeys.Installed.Of(frame);

    internal static RoomObjectDrawLists.DrawList DrawListOf(
        RoomObjectDraw draw) =>
        TryGet(draw, out RoomObjectDrawLists.DrawList list)
            ? list
            : throw new InvalidDataException($"{draw} is not a Spore Spawn ceiling draw.");

    internal static bool TryGet(
        RoomObjectDraw request,
        out RoomObjectDrawLists.DrawList list)
    {
        // A draw outside SporeSpawnCeilingDraws.Family gets no shape. The out value is set to
        // default and false is returned, leaving DrawListOf to raise the error.
        if (!RoomObjectDrawIdentity.TryShape(
                SporeSpawnCeilingDraws.Family,
                request,
                out RoomBlockShape shape))
        {
            list = default;
            return false;
        }

        // RowCount is also the length of each run. There are two runs at (0,0) and (0,1), each two
        // cells long, so 2 × 2 = 4 cells.
        const int RowCount = 2;
        list = RoomObjectDrawListExport.Runs(
            request,
            shape,
        [
            RoomObjectShapeRun.Row(new(0, 0), RowCount),
            RoomObjectShapeRun.Row(new(0, 1), RowCount),
        ]);
        return true;
    }

    internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName, "Spore Spawn ceiling", All, VisualId);
}
