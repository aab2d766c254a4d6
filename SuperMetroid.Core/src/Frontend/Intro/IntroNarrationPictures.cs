using System;
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>The pictured planes behind the intro narration pages.</summary>
/// <remarks>
/// <para>Text is drawn as whole glyphs on an eight-pixel grid, raised by one grid row.</para>
/// </remarks>
public static partial class IntroNarrationPictures
{
    /// <summary>The frame of the first card.</summary>
    public const string FirstCard = "first-card";

    /// <summary>The white line under a page's text rows.</summary>
    public const string FinalLine = "final-line";

    /// <summary>The row the white line sits on, just below the last text row.</summary>
    internal const int FinalLineRow = 24;

    /// <summary>
    /// One grid cell in pixels, so column 31 starts at x = 248.
    /// </summary>
    private const int GlyphPixels = 8;

    /// <summary>
    /// Lifts the whole page by one grid row: row 4 lands at y = 24 rather than 32.
    /// </summary>
    private const int PagesRaise = 8;

    /// <summary>A letter's frame name.</summary>
    internal static string Letter(char letter) => $"letter-{letter}";

    /// <summary>The first card, placed at the plane's origin.</summary>
    internal static PicturedPlane FirstCardPlane(InstalledSpriteSheets sheets, PictureShading shading) =>
        Plane(ImmutableArray.Create(new PlacedPlanePicture(Sheet(sheets).Frame(FirstCard), default, Ensure.NotNull(shading, nameof(shading)))));

    /// <summary>A page's plane: the white line, then every shown letter shaded by its glow and passed through <paramref name="shown"/>.</summary>
    internal static PicturedPlane PagesPlane(InstalledSpriteSheets sheets, IntroNarrationText text, PictureShading finalLine, Func<PictureShading, PictureShading> shown)
    {
        Ensure.NotNull(text, nameof(text));

        SpriteSheet sheet = Sheet(sheets);
        ImmutableArray<PlacedPlanePicture>.Builder placed = ImmutableArray.CreateBuilder<PlacedPlanePicture>();

        Ensure.NotNull(shown, nameof(shown));

        // The white line is added before any letter, so it is always the first picture in the
        // plane.
        placed.Add(
            new PlacedPlanePicture(sheet.Frame(FinalLine), At(0, FinalLineRow), Ensure.NotNull(finalLine, nameof(finalLine))));

        // The rows run from 4 up to 23 and stop at the line's row, which is FirstTextRow +
        // TextRows. Going further would ask ShownAt for a row outside the text.
        for (int row = IntroNarrationText.FirstTextRow; row < FinalLineRow; row++)
            for (int column = 0; column < IntroNarrationText.GlyphColumns; column++)
            {
                IntroTextCell cell = text.ShownAt(column, row);

                // Spaces are typed with no letter, so they add no picture and the line stays
                // visible through them.
                if (cell.Letter is { } letter)
                    placed.Add(
                        new PlacedPlanePicture(
                            sheet.Frame(Letter(letter)), At(column, row), shown(PictureShading.Shaded(IntroShades.Glow(cell.Glow)))));
            }

        return Plane(placed.ToImmutable());
    }

    /// <summary>
    /// Column 2, row 5 gives (16, 40 - 8) = (16, 32).
    /// </summary>
    private static Offset16<PlanePixels> At(int column, int row) => new(column * GlyphPixels, (row * GlyphPixels) - PagesRaise);

    private static SpriteSheet Sheet(InstalledSpriteSheets sheets) => Ensure.NotNull(sheets, nameof(sheets)).Get(SpriteSheetId.IntroNarrationPictures);

    private static PicturedPlane Plane(ImmutableArray<PlacedPlanePicture> placed) => new(placed);
}
