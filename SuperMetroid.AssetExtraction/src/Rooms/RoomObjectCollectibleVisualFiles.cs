/*
 * Extracts the collectible item pictures from a cartridge address space into one visual file, and
 * loads them back as installed room-object pictures. PublishedOrder fixes the draw sequence. All
 * turns each draw into a frame record holding its collision and kebab-case ID, and Editable keeps
 * only the frames whose draw group is not OwnPicture. Frames turns each editable frame into a
 * one-run draw list, and the shared Family hands those lists to RoomObjectFrameImageFiles. Extract
 * first runs VerifyBlockPairs, which compares cartridge words with what the core draw definitions
 * encode, so a mismatch throws before the shared extractor is reached.
 */
using Artwork = SuperMetroid.Core.Rooms.Artwork;
using Cartridge = SuperMetroid.AssetExtraction.Cartridge;
using CartridgeTables = SuperMetroid.AssetExtraction.CartridgeTables;
using Compatibility = SuperMetroid.Core.Compatibility;
using Core = SuperMetroid.Core;
using InvalidOperationException = System.InvalidOperationException;
using IO = System.IO;
using Json = System.Text.Json;
using LevelData = SuperMetroid.Core.Rooms.LevelData;
using RoomObjects = SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Writes and reloads the collectible item pictures.
/// </summary>
public static partial class RoomObjectCollectibleVisualFiles
{
    /// <summary>
    /// Family uses this name, so Extract writes this file and Load reads it back.
    /// </summary>
    internal const string VisualFileName = "collectibles.json";

    /// <summary>
    /// All walks this list in order, so it sets the frame order seen by Editable, Frames and the
    /// non-editable check in VerifyBlockPairs.
    /// </summary>
    private static readonly IReadOnlyList<RoomObjects.CollectibleDraw> PublishedOrder =
    [
        RoomObjects.CollectibleDraw.Empty,
        RoomObjects.CollectibleDraw.ChozoOrbDim,
        RoomObjects.CollectibleDraw.ChozoOrbGlowing,
        RoomObjects.CollectibleDraw.ChozoOrbBright,
        RoomObjects.CollectibleDraw.ChozoOrbBurst,
        RoomObjects.CollectibleDraw.EnergyTankBright,
        RoomObjects.CollectibleDraw.EnergyTankDim,
        RoomObjects.CollectibleDraw.MissileTankDim,
        RoomObjects.CollectibleDraw.MissileTankBright,
        RoomObjects.CollectibleDraw.SuperMissileTankDim,
        RoomObjects.CollectibleDraw.SuperMissileTankBright,
        RoomObjects.CollectibleDraw.PowerBombTankBright,
        RoomObjects.CollectibleDraw.PowerBombTankDim,
        RoomObjects.CollectibleDraw.SolidPairPrimaryLook,
        RoomObjects.CollectibleDraw.SolidPairAlternateLook,
        RoomObjects.CollectibleDraw.FirstDoorPairPrimaryLook,
        RoomObjects.CollectibleDraw.FirstDoorPairAlternateLook,
        RoomObjects.CollectibleDraw.SecondDoorPairPrimaryLook,
        RoomObjects.CollectibleDraw.SecondDoorPairAlternateLook,
        RoomObjects.CollectibleDraw.ThirdDoorPairPrimaryLook,
        RoomObjects.CollectibleDraw.ThirdDoorPairAlternateLook,
        RoomObjects.CollectibleDraw.ShotBlockIntact,
        RoomObjects.CollectibleDraw.ShotBlockCracking,
        RoomObjects.CollectibleDraw.ShotBlockDust
    ];

    /// <summary>
    /// Built once when the type initializes. Frames supplies the draw lists. The ID selector maps a
    /// RoomObjectDraw back to its CollectibleDraw frame, then names it through VisualId, so file
    /// IDs match the IDs in All.
    /// </summary>
    internal static RoomObjectFrameFamily<RoomObjects.RoomObjectDraw> Family { get; } =
        RoomObjectFrameImageFiles.DrawFamily(
            VisualFileName,
            "Collectible item",
            Frames,
            (RoomObjects.RoomObjectDraw draw) =>
                VisualId(RoomObjectDrawIdentity.FrameOf<RoomObjects.CollectibleDraw>(draw, "collectible")));

    public static void Extract(Cartridge.ISnesAddressSpace bus, string directory)
    {
        Core.Ensure.NotNull(bus);
        // This check runs before extraction, so a cartridge whose selector tables or block-pair
        // words disagree with the compiled definitions stops here.
        VerifyBlockPairs(bus);
        RoomObjectFrameImageFiles.Extract(bus, directory, Family);
    }

    public static RoomObjects.InstalledRoomObjectPictures Load(string directory) =>
        new(RoomObjectFrameImageFiles.Load(directory, Family));

    internal static string VisualId(RoomObjects.CollectibleDraw draw)
    {
        // A cast integer outside the enum, such as (CollectibleDraw)999, throws here instead of
        // reaching the key lookup.
        if (!Enum.IsDefined(draw))
        {
            throw new InvalidOperationException($"Undefined {nameof(RoomObjects.CollectibleDraw)} {draw}.");
        }
        // The installed key is converted to lower kebab case, so a key shaped like EnergyTankDim
        // becomes energy-tank-dim.
        return Json.JsonNamingPolicy.KebabCaseLower.ConvertName(
            RoomObjects.CollectibleDrawKeys.Installed.Of(draw));
    }

    /// <summary>
    /// Draws in the OwnPicture group get no editable picture. VerifyBlockPairs checks their
    /// cartridge words instead.
    /// </summary>
    internal static bool IsEditable(RoomObjects.CollectibleDraw draw) =>
        RoomObjects.CollectibleObjectDraws.GroupOf(draw) != RoomObjects.RoomObjectCollectibleDrawDefinitions.DrawGroup.OwnPicture;

    /// <summary>
    /// Lazily filtered, so every enumeration rebuilds the records from All.
    /// </summary>
    internal static IEnumerable<RoomObjectCollectibleDrawFrame> Editable => All.Where(frame => IsEditable(frame.Draw));

    internal static IEnumerable<RoomObjectCollectibleDrawFrame> All
    {
        get
        {
            // Each enumeration builds fresh records. VisualId throws here if PublishedOrder ever
            // holds an undefined value.
            foreach (var draw in PublishedOrder)
            {
                yield return new(
                    draw,
                    RoomObjects.CollectibleObjectDraws.CollisionOf(draw),
                    VisualId(draw));
            }
        }
    }

    /// <summary>
    /// Each editable frame becomes one horizontal run holding only that frame's collision.
    /// </summary>
    internal static IEnumerable<RoomObjectDrawLists.DrawList> Frames => Editable.Select(frame =>
        RoomObjectDrawListExport.SingleRun(
            RoomObjects.CollectibleObjectDraws.Family.Of(frame.Draw),
            RoomObjectRunDirection.Horizontal,
            [frame.Collision]));

    private static void VerifyBlockPairs(Cartridge.ISnesAddressSpace bus)
    {
        // Selector tables hold two-byte entries, one per block pair in turn. For index 3, the word
        // read is at table offset + 6. The checked cast throws OverflowException if the sum passes
        // 0xFFFF.
        for (var index = 0; index < Compatibility.CollectibleBlockPairs.InTurn.Count; index++)
        {
            foreach (var look in Enum.GetValues<Core.Rooms.Artwork.CollectibleLook>())
            {
                // The Alternate look reads the frame-1 table, and every other look reads the
                // frame-0 table.
                var selectorTable =
                    look == Core.Rooms.Artwork.CollectibleLook.Alternate
                        ? RoomObjectDrawSourceDefinitions.CollectibleDynamicFrame1Table
                        : RoomObjectDrawSourceDefinitions.CollectibleDynamicFrame0Table;
                var offset = checked((ushort)(selectorTable.Offset + index * 2));
                var selector = Cartridge.CartridgeWordReads.ReadCartridgeWordFixedBank(
                    bus,
                    CartridgeTables.CartridgeBankWindow.At(CartridgeTables.RoomObjectSourceDefinitions.RoomObjectBank, offset));
                // The expected word is the encoded address of the frame that the core definitions
                // compile for this pair and look.
                var expected = RoomObjectDrawAddressCodec.Of(
                    RoomObjects.CollectibleObjectDraws.BlockPairFrame(
                        Compatibility.CollectibleBlockPairs.InTurn[index],
                        look));
                if (selector != expected)
                {
                    throw new IO.InvalidDataException(
                        $"Collectible block pair selector $84:{offset:X4} differs from the cartridge.");
                }
            }
        }

        // Each non-editable frame is checked as a three-word entry at its encoded draw address:
        // header, level word, terminator.
        foreach (var frame in All.Where(frame => !IsEditable(frame.Draw)))
        {
            var offset = RoomObjectDrawAddressCodec.Of(RoomObjects.CollectibleObjectDraws.Family.Of(frame.Draw));
            // A draw that is not editable must write some block pair's terrain. Otherwise the
            // definitions are inconsistent, so this throws InvalidOperationException rather than a
            // data error.
            if (RoomObjects.CollectibleObjectDraws.BlockPairTerrain(frame.Draw) is not { } terrain)
            {
                throw new InvalidOperationException(
                    $"Collectible draw {frame.Id} lies under the item's own picture but writes no block pair's terrain.");
            }
            var header = Cartridge.CartridgeWordReads.ReadCartridgeWordFixedBank(
                bus,
                CartridgeTables.CartridgeBankWindow.At(
                    CartridgeTables.RoomObjectSourceDefinitions.RoomObjectBank,
                    offset));
            // The level word sits two bytes after the header. It is decoded so it can be compared
            // with the stored form of the expected terrain.
            var level = RoomLevelWordCodec.Decode(
                Cartridge.CartridgeWordReads.ReadCartridgeWordFixedBank(
                    bus,
                    CartridgeTables.CartridgeBankWindow.At(
                        CartridgeTables.RoomObjectSourceDefinitions.RoomObjectBank,
                        checked((ushort)(offset + 2)))));
            var terminator = Cartridge.CartridgeWordReads.ReadCartridgeWordFixedBank(
                bus,
                CartridgeTables.CartridgeBankWindow.At(
                    CartridgeTables.RoomObjectSourceDefinitions.RoomObjectBank,
                    checked((ushort)(offset + 4))));
            // The entry must read header 1, a level word equal to the stored terrain, and
            // terminator 0. Any difference throws InvalidDataException.
            if (header != 1 || level != RoomLevelWordCodec.AsStored(terrain) || terminator != 0)
            {
                throw new IO.InvalidDataException(
                    $"Collectible draw {frame.Id} at $84:{offset:X4} differs from compiled geometry or level word.");
            }
        }
    }
}
