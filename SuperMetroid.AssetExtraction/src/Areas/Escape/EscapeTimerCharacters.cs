/*
 * Converts a 200×8 indexed PNG into four-bit-per-pixel SNES planar tile data for the escape timer
 * and exposes the same bytes as sprite artwork. Read is the only way to build an instance, and it
 * rejects any image that does not encode to exactly 800 bytes.
 */
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>Dedicated eight-pixel escape timer tile patterns.</summary>
public sealed partial class EscapeTimerCharacters {
    internal readonly byte[] characters;

    private EscapeTimerCharacters(byte[] characters) {
        this.characters = characters;
        // The artwork is built from the same byte array stored in the characters field, not from a
        // separate copy.
        Artwork = new SpriteArtwork(new SpriteArtworkId(SpriteArtworkKind.EscapeTimerTiles), characters);
    }

    public SpriteArtwork Artwork { get; }

    public static EscapeTimerCharacters Read(Stream png) {
        IndexedPngImage image = IndexedPng.Read(png, new(200, 8));
        byte[] tiles = SnesPlanarTileEncoder.Encode(image.Pixels, image.Size, 4);
        // A 200×8 strip holds 25 tiles of 8×8 pixels, and a four-bit SNES tile takes 32 bytes, so
        // 25 × 32 gives the 800 bytes this check requires.
        if (tiles.Length != 800) {
            throw new InvalidDataException($"Escape timer artwork compiled to {tiles.Length} bytes; expected {800}.");
        }

        return new(tiles);
    }
}
