namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// Compiles safe visible text into ending text tiles and decodes those tiles back.
/// No hidden controls or arbitrary tile numbers are introduced.
/// </summary>
public static partial class EndingTextGlyphs
{
    public static AssetExtraction.Artwork.BackgroundTile CompileGlyph(
        char character,
        Core.Frontend.Ending.Artwork.EndingTextStyle style,
        bool bottom = false)
    {
        // Blank tiles depend only on the style and ignore bottom, so a large-style space compiles
        // the same on both rows.
        if (character == ' ')
            return style switch
            {
                Core.Frontend.Ending.Artwork.EndingTextStyle.ResultSmall => EndingTextDefinitions.ResultBlankTile,
                Core.Frontend.Ending.Artwork.EndingTextStyle.CopyrightLarge => EndingTextDefinitions.LargeBlankTile,
                Core.Frontend.Ending.Artwork.EndingTextStyle.PercentageSmall => EndingTextDefinitions.PercentageBlankTile,
                Core.Frontend.Ending.Artwork.EndingTextStyle.FinalLarge => EndingTextDefinitions.InstalledLargeBlankTile,
                _ => throw new ArgumentOutOfRangeException(nameof(style), style, null),
            };

        // Digits use tile numbers 0x60–0x69 on the top row and 0x70–0x79 on the bottom row; for
        // example, '5' with bottom gives 0x60+5+0x10 = 0x75.
        if (style == Core.Frontend.Ending.Artwork.EndingTextStyle.CopyrightLarge && character is >= '0' and <= '9')
            return new(0x60 + character - '0' + (bottom ? 0x10 : 0), 0, false);

        if (character is < 'A' or > 'Z')
            throw new ArgumentOutOfRangeException(nameof(character), character, "Ending text supports spaces and A-Z; the copyright year also supports digits.");

        // The letter index runs 0–25 from 'A', and small styles use it directly as the tile
        // number.
        var letter = character - 'A';
        return style switch
        {
            Core.Frontend.Ending.Artwork.EndingTextStyle.ResultSmall => new(letter, 0, false),
            Core.Frontend.Ending.Artwork.EndingTextStyle.PercentageSmall => new(letter, 0x07, true),
            Core.Frontend.Ending.Artwork.EndingTextStyle.CopyrightLarge => new(LargeTile(letter, bottom), 0, false),
            Core.Frontend.Ending.Artwork.EndingTextStyle.FinalLarge => new(LargeTile(letter, bottom), 0, true),
            _ => throw new ArgumentOutOfRangeException(nameof(style), style, null),
        };
    }

    public static char DecodeGlyph(
        AssetExtraction.Artwork.BackgroundTile cell,
        Core.Frontend.Ending.Artwork.EndingTextStyle style,
        bool bottom = false)
    {
        // Candidates are tried in order: space, then digits, then letters. The first one whose
        // compiled tile equals the cell is returned, and a cell matching none throws.
        if (cell == CompileGlyph(' ', style, bottom)) return ' ';
        if (style == Core.Frontend.Ending.Artwork.EndingTextStyle.CopyrightLarge)
            for (char digit = '0'; digit <= '9'; digit++)
                if (cell == CompileGlyph(digit, style, bottom)) return digit;
        for (char character = 'A'; character <= 'Z'; character++)
            if (cell == CompileGlyph(character, style, bottom)) return character;
        throw new InvalidDataException($"Ending {style} tile {cell} has no safe UTF-8 mapping.");
    }

    private static int LargeTile(int letter, bool bottom)
    {
        // Large letters fall into two runs: 'A'–'P' start at 0x20 and 'Q'–'Z' start at 0x40, with
        // the bottom half 0x10 higher; for example, 'Q' on the bottom row gives 0x40+0x10 = 0x50.
        var top = letter < 16 ? 0x20 + letter : 0x40 + letter - 16;
        return top + (bottom ? 0x10 : 0);
    }
}
