/*
 * Holds fixed background tiles for file-select fields and derives digit and slot-letter tiles from
 * two base tiles. Digit and SlotLetter each copy a base tile and add an offset to its tile index,
 * keeping every other field of the base. The letter offset comes from the save slot, A, B and C
 * giving 0, 1 and 2.
 */
using System;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

public static partial class FileSelectFieldTileDefinitions
{
    internal static BackgroundTile BlankTile { get; } =
        new(15, 0, false, PictureFlip.None);

    internal static BackgroundTile DigitTileBase { get; } =
        new(96, 0, true, PictureFlip.None);

    internal static BackgroundTile SamusLetterTileBase { get; } =
        new(106, 0, true, PictureFlip.None);

    internal static BackgroundTile FilledTankTile { get; } =
        new(152, 0, false, PictureFlip.None);

    internal static BackgroundTile EmptyTankTile { get; } =
        new(153, 0, false, PictureFlip.None);

}
public static partial class FileSelectFieldTiles
{
    internal static BackgroundTile Digit(int digit)
    {
        var tile = FileSelectFieldTileDefinitions.DigitTileBase;
        // For example, digit 3 gives tile index 96 + 3 = 99, with the base tile's other fields
        // unchanged.
        tile = tile with { Tile = FileSelectFieldTileDefinitions.DigitTileBase.Tile + digit };
        return tile;
    }

    internal static BackgroundTile SlotLetter(SaveSlot slot)
    {
        var tile = FileSelectFieldTileDefinitions.SamusLetterTileBase;
        // Slot B gives 106 + 1 = 107. Any other enum value throws before a tile is built.
        tile = tile with { Tile = FileSelectFieldTileDefinitions.SamusLetterTileBase.Tile + slot switch
        {
            SaveSlot.A => 0,
            SaveSlot.B => 1,
            SaveSlot.C => 2,
            _ => throw new ArgumentOutOfRangeException(
                nameof(slot),
                slot,
                "Undefined save slot."),
        } };
        return tile;
    }
}
