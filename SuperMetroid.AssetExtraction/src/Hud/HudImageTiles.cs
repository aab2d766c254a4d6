using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// A HUD image laid out on its own grid, before it is given a place in the
/// shared atlas.
/// </summary>
internal sealed partial record HudImageTiles(
    HudImage Image,
    Extent16<CharacterCells> Size,
    ImmutableArray<BackgroundTile> Tiles);
