using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

#nullable enable

/// <summary>A rectangle of characters on a frame, all sharing one flip, palette and depth.</summary>
public readonly partial record struct SpriteFramePart(Offset16<ScreenPixels> Offset, Extent16<ScreenPixels> Size, int Character, PictureFlip Flip, int? Palette = null, ActorDepth? Depth = null)
{
    /// <summary>The number of the last character the part covers, at its bottom right.</summary>
    public int LastCharacter => Character + (Size.Y / Side - 1) * CharacterLineWidth + Size.X / Side - 1;

    /// <summary>The character at the named position and which character pixel it is, as flipping determines.</summary>
    public int CharacterAt(Position16<ScreenPixels> cell, out Position16<CharacterPixels> pixel)
    {
        // Flipping mirrors across the whole part rather than within each character, so the
        // characters swap places too.
        var x = (Flip & PictureFlip.Horizontally) != 0 ? Size.X - 1 - cell.X : cell.X;
        var y = (Flip & PictureFlip.Vertically) != 0 ? Size.Y - 1 - cell.Y : cell.Y;
        pixel = new Position16<CharacterPixels>(x % Side, y % Side);
        // Characters sit 16 to a row: for a part starting at character 2, unflipped pixel (9, 10)
        // lands on 2 + 1 * 16 + 1 = 19.
        return Character + y / Side * CharacterLineWidth + x / Side;
    }

    private const int Side = 8;
    private const int CharacterLineWidth = 16;
}
