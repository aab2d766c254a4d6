using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The names the composition mints for one area's generated art. The names are
/// shared contract with the generator (SuperMetroid.CLI.Generated.MapArt).
/// </summary>
internal static partial class AreaMapPictures
{
    internal const string WorldForegroundFrame = "World.Foreground";
    internal const string WorldBackgroundFrame = "World.Background";

    /// <summary>
    /// Cell name plus shade key; this must stay in step with the names the generator gives its
    /// frames.
    /// </summary>
    internal static string FrameName(ShownMapCell shown) =>
        "Map.Cell." + shown.Cell.Name + "." + MapCellShadeKeys.Installed.Of(shown.Shade);

    internal static string RoomFrameName(AreaId area) =>
        "Map.RoomFrame." + AreaIdKeys.Installed.Of(area);

    /// <summary>
    /// The picture grid the staged map paints: one picture per cell, in the
    /// map's own cell order, with none where the generator produced nothing.
    /// </summary>
    internal static PictureGrid Grid(ShownAreaMap map, SpriteSheet sheet)
    {
        Ensure.NotNull(map, nameof(map));
        Ensure.NotNull(sheet, nameof(sheet));
        // Capacity equals the cell count, and MoveToImmutable throws unless the builder is exactly
        // full, so every cell must add one entry.
        var pictures = ImmutableArray.CreateBuilder<GridPicture?>(map.Cells.Length);
        foreach (var cell in map.Cells)
        {
            string frame = FrameName(cell);
            // Null rather than skipping keeps each picture at its cell's index.
            pictures.Add(sheet.ShowsNothing(frame)
                ? null
                : new GridPicture(sheet.Frame(frame), PictureFlip.None, PictureShading.Standard));
        }
        return new PictureGrid(new Extent16<MapTiles>(64, 32), pictures.MoveToImmutable());
    }
}
