using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// The story lines being typed into the intro narration page, one eight-pixel cell per place, set when typed and
/// recoloured only through their glow.
/// </summary>
internal sealed partial class IntroNarrationText : IStateGraphNode
{
    /// <summary>The first of the twenty text rows; the fifth row and below are the page's to type.</summary>
    internal const int FirstTextRow = 4;

    /// <summary>The text rows: the fifth through the twenty-fourth.</summary>
    internal const int TextRows = 20;

    /// <summary>The glyph columns.</summary>
    internal const int GlyphColumns = 32;

    /// <summary>
    /// 640 places, kept row by row from row 4. Default cells are also what ClearText puts back.
    /// </summary>
    private readonly IntroTextCell[] places = new IntroTextCell[TextRows * GlyphColumns];

    /// <summary>What a place shows.</summary>
    internal IntroTextCell ShownAt(int column, int row) => places[PlaceIndex(column, row)];

    /// <summary>A new letter for a place, freshly typed.</summary>
    internal void Type(IntroNarrationCharacter character) => places[PlaceIndex(character.Column, character.Row)] =
        new IntroTextCell(character.IsSpace ? null : character.Character, IntroTextGlowStep.Typed);

    /// <summary>A place's glow, nothing else.</summary>
    internal void Recolour(int column, int row, IntroTextGlowStep glow)
    {
        int place = PlaceIndex(column, row);

        // The cell is read as a copy, changed and written back. Changing the copy alone would
        // leave the page as it was. The letter is kept and only the glow changes.
        IntroTextCell cell = places[place];
        places[place] = cell with { Glow = glow };
    }

    /// <summary>The whole body emptied.</summary>
    internal void ClearText() => Array.Clear(places);

    /// <summary>
    /// Column 3, row 5 gives (5 - 4) * 32 + 3 = 35. Rows must be 4 to 23 and columns 0 to 31, so a
    /// column of 32 is checked rather than taken as the next row's first place.
    /// </summary>
    private static int PlaceIndex(int column, int row) =>
        ((Ensure.BetweenInclusive(FirstTextRow, FirstTextRow + TextRows - 1, row, nameof(row)) - FirstTextRow) * GlyphColumns)
        + Ensure.BetweenInclusive(0, GlyphColumns - 1, column, nameof(column));
}
