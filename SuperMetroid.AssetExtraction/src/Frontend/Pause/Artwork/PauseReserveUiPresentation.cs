using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>The equipment page's reserve panel as installed: its labels, counter digits and arrow.</summary>
public sealed partial class PauseReserveUiPresentation
{
    private readonly PauseReserveUiSelection selection;

    internal PauseReserveUiPresentation(PauseReserveUiSelection selection) => this.selection = Ensure.NotNull(selection);

    internal PauseReserveArrowColours ArrowColours => selection.ArrowColours;

    /// <summary>The page cells the label's words cover.</summary>
    public IEnumerable<int> LabelCells(PauseReserveLabel label) =>
        Enumerable.Range(Ensure.Listed(selection.LabelCells, label, nameof(label)), selection.LabelTiles[label].Length);

    /// <summary>The page cell of a counter place, 0 being the hundreds.</summary>
    public int DigitCell(int place) => (uint)place < 3
        ? selection.DigitCell + place
        : throw new ArgumentOutOfRangeException(nameof(place));

    public IEnumerable<int> ArrowPageCells() => selection.ArrowCells;

    /// <summary>
    /// Lays the label's words; Preserve keeps each cell's palette, flips and priority and changes
    /// only its character.
    /// </summary>
    public void ApplyLabel(Span<BackgroundTile> screen, PauseReserveLabel label, LabelAttributes attributes)
    {
        int first = Ensure.Listed(selection.LabelCells, label, nameof(label));
        BackgroundTile[] tiles = selection.LabelTiles[label];
        for (int word = 0; word < tiles.Length; word++)
        {
            screen[first + word] = attributes == LabelAttributes.Preserve
                ? screen[first + word] with { Tile = tiles[word].Tile }
                : tiles[word];
        }
    }

    public void ApplyDigit(Span<BackgroundTile> screen, int place, int digit) =>
        screen[DigitCell(place)] = (uint)digit < 10
            ? selection.Digits[digit]
            : throw new ArgumentOutOfRangeException(nameof(digit));

    /// <summary>Draws the arrow's cells in its enabled palette, or its disabled one when flipped.</summary>
    public void ApplyArrowTilePalettes(Span<BackgroundTile> screen, bool flipped)
    {
        int palette = flipped ? selection.DisabledPalette : selection.EnabledPalette;
        foreach (int cell in selection.ArrowCells)
            screen[cell] = screen[cell] with { ColourVariant = palette };
    }
}
