using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The one conversion from an installed tile style (a tile's column and row on its sheet, its
/// flips, palette and depth) to the sprite part that draws it, shared by the grapple sprites, the
/// projectile trails and the projectile sprites.
/// </summary>
internal static partial class SheetTileParts
{
    /// <summary>The flips a style's two flags stand for.</summary>
    internal static PictureFlip Flip(bool flipX, bool flipY) =>
        (flipX ? PictureFlip.Horizontal : PictureFlip.None) | (flipY ? PictureFlip.Vertical : PictureFlip.None);

    /// <summary>The part drawing one tile of a sheet <paramref name="sheetColumns"/> tiles wide, at
    /// no offset.</summary>
    /// <exception cref="InvalidDataException">The tile lies off the sheet; the message names
    /// <paramref name="what"/>.</exception>
    internal static SpritePart Part(int tileColumn, int tileRow, int sheetColumns, bool flipX, bool flipY,
        int palette, ActorDepth depth, string what)
    {
        if (tileColumn < 0 || tileColumn >= sheetColumns || tileRow < 0)
            throw new InvalidDataException($"{what} lies off its sheet.");
        return new SpritePart(default, false, tileRow * sheetColumns + tileColumn, Flip(flipX, flipY), palette, depth);
    }
}
