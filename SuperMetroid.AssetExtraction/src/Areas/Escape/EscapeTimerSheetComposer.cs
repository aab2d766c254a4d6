/*
 * Decodes the cartridge timer tiles into an atlas, then walks EscapeTimerLayoutDefinitions.Glyphs
 * and, for each glyph, reads a cartridge spritemap into frame parts that share that atlas artwork.
 * The colon uses the label spritemap, while each digit uses a spritemap whose address comes from
 * its digit value. The collected frames, the room-load sprite colours and the door-fade shades for
 * PaletteRow then go to SpriteSheetComposer.Compose.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

// Composes Escape timer characters as ordinary sprite frames, using the cartridge
// spritemaps and the room-load sprite palette.
internal static partial class EscapeTimerSheetComposer
{
    /// <summary>
    /// Passed both to EscapeTimerDoorFadeShades.Of and to SpriteSheetComposer.Compose, so the
    /// shades and the composed sheet use the same row.
    /// </summary>
    internal const int PaletteRow = 5;
    /// <summary>
    /// Upper bound on a spritemap's entry count, matching the OAM capacity named in the exception
    /// that ReadSpritemap throws.
    /// </summary>
    private const int MaximumParts = 128;

    internal static ComposedSpriteSheet Compose(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus, nameof(bus));
        byte[] characters = EscapeTimerTileAtlasExtractor.Extract(bus);
        EscapeTimerCharacters atlas = EscapeTimerCharacters.Read(new MemoryStream(characters, false));
        List<SheetFrameSource> sources = [];
        foreach (EscapeTimerGlyph glyph in EscapeTimerLayoutDefinitions.Glyphs)
        {
            string name = EscapeTimerComposition.FrameName(glyph);
            // Digit spritemaps sit 12 bytes apart from 0x9FE8 within the timer bank, so digit
            // value 3 gives 0x9FE8 + 36 = 0xA00C.
            int spritemap = glyph == EscapeTimerGlyph.TimerColon
                ? (int)CartridgeTables.EscapeSourceDefinitions.TimerLabelSpritemap
                : (int)CartridgeTables.EscapeSourceDefinitions.TimerSpritemapBank.AddWithinBank(
                    0x9FE8 +
                    EscapeTimerLayoutNames.DigitValue(glyph) * 12);
            ImmutableArray<SpriteFramePart> parts = ReadSpritemap(bus, spritemap);
            sources.Add(new SheetFrameSource(name, new SpriteFrame(name, parts), atlas.Artwork));
        }
        RgbColor[] colours = GameplayBasePaletteFiles.RoomLoadSpriteColours(bus);
        return SpriteSheetComposer.Compose(new SpriteSheetSources(
                sources, colours, ObjectSelectionCodec.GameplaySizes, 0, false,
                EscapeTimerDoorFadeShades.Of(PaletteRow)),
            PaletteRow);
    }

    private static ImmutableArray<SpriteFramePart> ReadSpritemap(ISnesAddressSpace bus, int address)
    {
        // Layout is a word entry count followed by 5-byte entries: the X word at +0, the Y byte at
        // +2 and the attribute word at +3.
        int entries = RomDataReader.ReadWordFixedBank(bus, address);
        // A count of zero gives an empty frame, and a count above MaximumParts is rejected before
        // the array is allocated.
        if (entries > MaximumParts)
            throw new InvalidDataException($"Escape timer spritemap ${address:X6} exceeds OAM capacity.");

        SpriteFramePart[] parts = new SpriteFramePart[entries];
        for (int index = 0; index < entries; index++)
        {
            int part = address + 2 + index * 5;
            SnesSpritemapXWord x = new(RomDataReader.ReadWordFixedBank(bus, part));
            SnesObjAttributeWord attribute = new(RomDataReader.ReadWordFixedBank(bus, part + 3));
            Extent16<ScreenPixels> size = x.IsLarge
                ? new Extent16<ScreenPixels>(16, 16)
                : new Extent16<ScreenPixels>(8, 8);
            // Subtracting 0x1E0 rebases the OBJ tile number to an atlas index, so tile 0x1E0
            // becomes atlas tile 0. The flip bits combine as horizontal 1 and vertical 2, which
            // gives 3 for both. The checked cast throws if the X offset doesn't fit in a short.
            parts[index] = new SpriteFramePart(
                new Offset16<ScreenPixels>(checked((short)x.SignedOffset),
                    new SnesSpritemapYByte(bus.ReadCartridgeByte(part + 2)).SignedOffset),
                size, attribute.TileNumber - 0x1E0,
                (PictureFlip)(((attribute.FlipHorizontally ? 1 : 0) |
                               (attribute.FlipVertically ? 2 : 0))),
                Depth: attribute.Depth);
        }
        return [.. parts];
    }
}
