using System;
using SuperMetroid.AssetExtraction.Frontend;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The 16 KiB of OBJ character memory an object page extracts into: both tables, from $0000. The character
/// number reaches into the second table through the name select bit.
/// </summary>
internal static partial class ObjCharacterImage
{
    internal const int NameSelectBit = 0x100;

    private const int NameTableCharacters = 256;

    /// <summary>
    /// Extracts the 512 characters of an object page from a character image, addressed under an object selection.
    /// </summary>
    public static SpriteArtwork Page(ReadOnlySpan<byte> image, int objectSelection)
    {
        // The checked cast throws OverflowException for a selection outside 0–255.
        int obsel = checked((byte)objectSelection);
        byte[] characters = new byte[ObjCharacterPage.Characters * 32];

        for (int tile = 0; tile < ObjCharacterPage.Characters; tile++)
            image.Slice(ResolveTileByteAddress(tile, obsel), 32).CopyTo(characters.AsSpan(tile * 32));

        return new SpriteArtwork(
            new SpriteArtworkId(SpriteArtworkKind.FrontendObjects),
            characters
        );
    }

    /// <summary>
    /// The byte offset in the character image of a tile's 32 bytes, from its character number and the object
    /// selection.
    /// </summary>
    internal static int ResolveTileByteAddress(int tileNumber, int obsel)
    {
        // The unsigned compare also rejects negative numbers, so only 0–511 pass.
        if (unchecked((uint)tileNumber >= ObjCharacterPage.Characters))
            throw new ArgumentOutOfRangeException(nameof(tileNumber));

        ObjectCharacterPlacement placement = ObjectSelectionCodec.CharacterPlacement(obsel);
        (int baseSection, int nameBitSection) = placement;
        int nameSelectBit = tileNumber >= NameTableCharacters ? nameBitSection : 0;
        // This works in 16-bit words, 16 per tile, and the low byte picks the tile within a table.
        // With a base of 0 and a name section of 0x1000, tile 0x105 gives 0x1050.
        int rowAddress = baseSection + unchecked((byte)tileNumber) * 16 + nameSelectBit;
        // The mask wraps into 32K words, and the shift turns words into bytes, so 0x1050 becomes
        // 0x20A0.
        return (rowAddress & 0x7FFF) << 1;
    }
}
