namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// Canonical atlas mapping for the two independent credits fonts.
/// Small font tiles 0-25 are A-Z; large letters reuse the ending text font.
/// </summary>
public static partial class CreditsGlyphs
{
    /// <summary>Compiles one character in its font's local letter/space/punctuation tile space.</summary>
    public static BackgroundTile CompileGlyph(char character, CreditsLineStyle style, bool bottom = false)
        => new CreditsGlyphKey(style, character, bottom) switch
        {
            { Character: ' ' } =>
                CreditsPresentationDefinitions.BlankTile,
            { Style: CreditsLineStyle.Small, Character: >= 'A' and <= 'Z', Bottom: false } =>
                Plain(character - 'A'),
            { Style: CreditsLineStyle.Large, Character: >= 'A' and <= 'Z' } =>
                EndingTextGlyphs.CompileGlyph(character, EndingTextStyle.CopyrightLarge, bottom),
            { Style: CreditsLineStyle.Large, Character: '&', Bottom: false } =>
                Plain(123),
            { Style: CreditsLineStyle.Large, Character: '&', Bottom: true } =>
                Plain(124),
            { Style: CreditsLineStyle.Large, Character: '.', Bottom: false } =>
                Plain(125),
            { Style: CreditsLineStyle.Large, Character: '.', Bottom: true } =>
                Plain(126),
            var key =>
                throw new ArgumentOutOfRangeException(nameof(character), character,
                    key.Style == CreditsLineStyle.Small
                        ? "Small credits text supports spaces and A-Z."
                        : "Large credits text supports spaces, A-Z, ampersand, and period.")
        };

    /// <summary>Decodes a font tile back to its canonical character.</summary>
    public static char DecodeGlyph(BackgroundTile cell, CreditsLineStyle style, bool bottom = false)
    {
        int tile = cell.Tile;
        // Checked first, so the blank tile decodes to a space in either style and half.
        if (tile == CreditsPresentationDefinitions.BlankTile.Tile) return ' ';
        // Small top-half tiles up to 25 are letters, e.g. tile 7 gives 'H'; small bottom-half
        // tiles fall through to the throw.
        if (style == CreditsLineStyle.Small && !bottom && tile <= (int)'Z' - 'A') return (char)('A' + tile);
        if (style == CreditsLineStyle.Large)
        {
            // Top-half indices are 123 and 125, bottom-half 124 and 126, matching CompileGlyph.
            int ampersand = bottom ? 124 : 123;
            int period = bottom ? 126 : 125;
            // Other tiles are rebuilt through Plain, so only the tile index reaches the ending
            // text decoder.
            return tile == ampersand ? '&' :
                tile == period ? '.' :
                EndingTextGlyphs.DecodeGlyph(Plain(tile), EndingTextStyle.CopyrightLarge, bottom);
        }
        throw new InvalidDataException($"Credits {style} tile {cell} has no safe UTF-8 mapping.");
    }

    private static BackgroundTile Plain(int tile) => new(tile, 0, false);
}
