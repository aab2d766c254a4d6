using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// A run of artwork release-order background-tile entries belonging to the gameplay HUD.
/// </summary>
/// <param name="Anchor">
/// Absolute character cell of this run's first tile.
/// </param>
/// <param name="Width">Run width in character cells.</param>
/// <param name="Cells">
/// Every serialized <see cref="BackgroundTile"/> of the strip, in strip order (row by row), one
/// per character cell.
/// </param>
internal sealed partial record GameplayHudIcon(
    Position16<CharacterCells> Anchor,
    int Width,
    ImmutableArray<BackgroundTile> Cells) {
    /// <summary>Every gameplay HUD run spans exactly two character-cell rows.</summary>
    internal const int Height = 2;

    /// <summary>Absolute character cell occupied by the same-ordinal cell of this run's strip.</summary>
    /// <remarks>
    /// Tiles are laid out row by row at <see cref="Width"/> cells per row from
    /// <see cref="Anchor"/>, so cell <c>n</c> lives at
    /// <c>Anchor + (n % Width, n / Width)</c>.
    /// </remarks>
    internal Position16<CharacterCells> CellAt(int cell) =>
        Anchor + new Offset16<CharacterCells>(
            (short)(cell % Width), (short)(cell / Width));
}
