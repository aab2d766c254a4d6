using System.Collections.Immutable;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The shelves of the HUD's tile atlas, packed one beneath the other.
/// </summary>
internal sealed partial record HudSheetLayout(
    ImmutableArray<int> ShelfRows,
    ImmutableArray<HudSheetPlacement> Placements)
{
    /// <summary>The atlas's height, in cells.</summary>
    internal int Rows => ShelfRows.Sum();

    /// <summary>The row a shelf begins on.</summary>
    internal int ShelfTop(int shelf) => ShelfRows.Take(shelf).Sum();
}

/// <summary>One HUD image placed in the shared tile atlas.</summary>
internal sealed partial record HudSheetPlacement(
    HudImageTiles Image,
    int Shelf,
    Position16<CharacterCells> Cell);
