/*
 * Reads the grapple sprite attribute words from the cartridge address space, decodes each one into
 * a sheet tile position, palette, depth and flip flags, and writes them out as a versioned
 * document. The endpoint comes from one fixed address. Each rope segment picture is keyed by its
 * name and read at an address derived from its position in the rope pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class GrappleSpriteExtractor
{
    /// <summary>
    /// The index overload of Select supplies the frame, so a repeated picture name would make
    /// ToDictionary throw.
    /// </summary>
    public static byte[] Extract(ISnesAddressSpace bus) => InstalledGrappleSprites.Write(
        new GrappleSpriteDocument
        {
            Version = 2,
            Endpoint = Style(bus, SamusSourceDefinitions.GrappleEndpointAttributes.Value),
            Segments = GrappleSheetDefinitions.RopePattern.Select(
                (picture, frame) => KeyValuePair.Create(
                    picture.ToString(),
                    Style(bus, SegmentAttributeAddress(frame)))).ToDictionary(StringComparer.Ordinal)
        });

    /// <summary>
    /// Segment attribute entries sit 4 apart and frame is limited to 0 through 3, so frame 2 reads
    /// at the base plus 8.
    /// </summary>
    internal static int SegmentAttributeAddress(int frame) => SamusSourceDefinitions.GrappleSegmentAttributes.Value +
        Ensure.BetweenInclusive(0, 3, frame, nameof(frame)) * 4;

    static GrappleSpriteStyle Style(ISnesAddressSpace bus, int address)
    {
        var attributes = new SnesObjAttributeWord(RomDataReader.ReadWordFixedBank(bus, address));
        // The tile number is split on a 16-tile-wide sheet, so tile 37 becomes column 5, row 2.
        return new()
        {
            TileColumn = attributes.TileNumber % 16,
            TileRow = attributes.TileNumber / 16,
            Palette = attributes.PaletteIndex,
            Depth = attributes.Depth,
            FlipX = attributes.FlipHorizontally,
            FlipY = attributes.FlipVertically
        };
    }
}
