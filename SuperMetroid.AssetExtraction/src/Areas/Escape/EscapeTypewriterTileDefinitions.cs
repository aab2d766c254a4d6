using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>
/// Each tilemap holds its glyphs as one block of consecutive tiles, the letters
/// beginning there: the glyph of a letter is the tile base plus the letter less 'A',
/// and '!' follows right after 'Z'.
///
/// Only the tile number changes from glyph to glyph; the palette and priority bits
/// are those of the tile base.
/// </summary>
static partial class EscapeTypewriterTileDefinitions
{
    /// <summary>
    /// Subtracted from a character so that 'A' sits at offset zero from the tile base.
    /// </summary>
    internal const int FirstLetter = (int)'A';
    /// <summary>
    /// This is offset 26 from the base: for Ceres, '!' is tile 0x182 + 26 = 0x19C.
    /// </summary>
    internal const int ExclamationGlyph = (int)'Z' + 1;

    /// <summary>
    /// The tile base of the Ceres escape's message.
    /// </summary>
    internal static BackgroundTile CeresTileBase { get; } = new(0x182, 5, true, PictureFlip.Normal);

    /// <summary>
    /// The tile base of the Zebes escape's message.
    /// </summary>
    internal static BackgroundTile ZebesTileBase { get; } = new(0x210, 1, true, PictureFlip.Normal);
}
