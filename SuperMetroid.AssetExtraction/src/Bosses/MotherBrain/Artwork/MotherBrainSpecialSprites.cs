/*
 * Links each source-sheet definition to its Mother Brain sprite sheet and its first VRAM
 * character. It derives page and byte sizes from those links and checks installed catalogs against
 * the sheet list. MotherBrainSpecialSpriteArtworkCatalog copies its input through Validated when
 * it is built. Later lookups go through Get.
 */
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>Constants and validation for the four packed special sheets.</summary>
public static partial class MotherBrainSpecialSprites
{
    /// <summary>
    /// A page holds 16 characters in 512 bytes, so each character takes 32 bytes.
    /// </summary>
    private const int SheetPageByteCount = 512;
    private const int SheetCharactersPerPage = 16;

    /// <summary>
    /// Definitions are looked up by record value equality, so any definition with the same file
    /// name and page count matches its entry. BabyMetroid and Attack both start at character 448.
    /// </summary>
    private static readonly Dictionary<MotherBrainSpecialSpriteSheetDefinition,
        MotherBrainSpecialSheetPlacement> Placements = new()
    {
        [MotherBrainSpecialSpriteSheetDefinitions.Legs] = new(
            MotherBrainSpriteSheet.Legs,
            FirstCharacter: 320),
        [MotherBrainSpecialSpriteSheetDefinitions.BabyMetroid] = new(
            MotherBrainSpriteSheet.BabyMetroid,
            FirstCharacter: 448),
        [MotherBrainSpecialSpriteSheetDefinitions.Attack] = new(
            MotherBrainSpriteSheet.Attack,
            FirstCharacter: 448),
        [MotherBrainSpecialSpriteSheetDefinitions.ExplodedDoor] = new(
            MotherBrainSpriteSheet.ExplodedDoor,
            FirstCharacter: 256)
    };

    /// <summary>
    /// Every property except PageByteCount goes through Placement, so using it on a definition not
    /// in the table throws InvalidDataException.
    /// </summary>
    extension(MotherBrainSpecialSpriteSheetDefinition sheet)
    {
        internal static int PageByteCount => SheetPageByteCount;
        internal MotherBrainSpriteSheet Sheet => Placement(sheet).Sheet;
        internal int FirstCharacter => Placement(sheet).FirstCharacter;
        // The multiplication is checked, so overflow throws instead of wrapping. For example,
        // ExplodedDoor has 2 pages, so 2 * 512 gives 1024 bytes.
        internal int ByteCount => checked(sheet.PageCount * SheetPageByteCount);
    }

    private static MotherBrainSpecialSheetPlacement
        Placement(MotherBrainSpecialSpriteSheetDefinition sheet)
    {
        if (!Placements.TryGetValue(sheet, out MotherBrainSpecialSheetPlacement placement))
        {
            throw new InvalidDataException(sheet.FileName +
                " is not one of Mother Brain's special sheets.");
        }
        return placement;
    }

    internal static Dictionary<MotherBrainSpriteSheet, RoomCharacterAtlas> Validated(
        IReadOnlyDictionary<MotherBrainSpriteSheet, RoomCharacterAtlas> sheets)
    {
        Ensure.NotNull(sheets, nameof(sheets));
        // The copy keeps later changes to the caller's dictionary out of the catalog.
        var copied = new Dictionary<MotherBrainSpriteSheet, RoomCharacterAtlas>(sheets);
        // The count check rejects extra keys, and the per-definition check rejects missing, null
        // or wrongly sized atlases. Together they require exactly the four sheets.
        if (copied.Count != MotherBrainSpecialSpriteSheetDefinitions.All.Count ||
            MotherBrainSpecialSpriteSheetDefinitions.All.Any(definition =>
                !copied.TryGetValue(definition.Sheet, out RoomCharacterAtlas atlas) ||
                atlas == null || atlas.Characters.Length != definition.ByteCount))
        {
            throw new InvalidDataException("Mother Brain special artwork requires all four " +
                "nonnull source sheets with complete transfer pages.");
        }
        return copied;
    }

    internal static RoomCharacterAtlas Get(
        Dictionary<MotherBrainSpriteSheet, RoomCharacterAtlas> sheets,
        MotherBrainSpriteSheet sheet)
    {
        // The lookup can still miss when the requested enum value is not one of the four validated
        // sheets.
        if (!sheets.TryGetValue(sheet, out RoomCharacterAtlas atlas))
        {
            throw new InvalidDataException(
                $"Installed Mother Brain special artwork is missing the {sheet} sheet.");
        }
        return atlas;
    }

    /// <summary>Converts a source page ordinal to its unchanged VRAM character.</summary>
    public static int PageFirstCharacter(
        MotherBrainSpecialSpriteSheetDefinition sheet, int page)
    {
        // Casting to uint makes negative pages fail the same bound check.
        if ((uint)page >= sheet.PageCount) throw new ArgumentOutOfRangeException(nameof(page));
        // For example, Legs page 2 gives 320 + 2 * 16 = 352.
        return sheet.FirstCharacter + page * SheetCharactersPerPage;
    }
}
