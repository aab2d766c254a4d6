/*
 * Reads and writes an area map's per-cell presentation as versioned JSON. Read checks the version,
 * the area and a full set of 2048 cells before building an asset bound to the given view. Any
 * problem makes the whole read fail with InvalidDataException, so no partial asset is returned.
 * Write walks every cell of a view and stores the same version and area key that Read checks, so
 * its output reads back against a view of the same area.
 */
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Map.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

public static partial class AreaMapPresentationFile
{
    public static AreaMapPresentationAsset Read(Stream json, IAreaMapView rules) {
        Ensure.NotNull(json);
        Ensure.NotNull(rules);

        MapPresentationDocument doc;
        // JSON syntax errors are rethrown as InvalidDataException with the original as the inner
        // exception, so callers catch one type for all bad input.
        try { doc = JsonAssetDocument.Read<MapPresentationDocument>(json, ArtworkJson.Options); }
        catch (System.Text.Json.JsonException ex) { throw new System.IO.InvalidDataException("Invalid map presentation JSON: " + ex.Message, ex); }

        // The area is compared by its installed key, so a file saved for another area is rejected
        // even if its cells are valid.
        if (doc.Version != 2 ||
            doc.Area != SuperMetroid.Core.Progression.AreaIdKeys.Installed.Of(rules.Area))
            throw new System.IO.InvalidDataException($"Map presentation requires version {2} and area {rules.Area}.");

        int total = 2048;
        // The 2048 cells are 64 columns by 32 rows.
        if (doc.Cells == null || doc.Cells.Length != total)
            throw new System.IO.InvalidDataException($"Map presentation requires exactly {total} cells in 64-column row order.");

        SuperMetroid.Core.Map.MapCell[] cells = new SuperMetroid.Core.Map.MapCell[total];
        for (int index = 0; index < total; index++) {
            AreaMapDocumentCell c = doc.Cells[index];
            // JSON can carry any number for an enum, so values outside the defined members are
            // rejected here. For example, a bad cell at index 130 is reported as (2,2).
            if (c == null || !System.Enum.IsDefined(c.Kind) || !System.Enum.IsDefined(c.Slope) ||
                !System.Enum.IsDefined(c.Top) || !System.Enum.IsDefined(c.Bottom) ||
                !System.Enum.IsDefined(c.Left) || !System.Enum.IsDefined(c.Right))
                throw new System.IO.InvalidDataException($"Map presentation cell ({index % 64},{index / 64}) names an undefined kind, slope or edge.");
            cells[index] = new SuperMetroid.Core.Map.MapCell(c.Kind, new MapCellEdges(c.Top, c.Bottom, c.Left, c.Right), c.Slope);
        }
        return new AreaMapPresentationAsset(cells, rules);
    }

    public static void Write(Stream json, IAreaMapView map) {
        Ensure.NotNull(json);
        Ensure.NotNull(map);
        AreaMapDocumentCell[] cells = new AreaMapDocumentCell[2048];
        for (int y = 0; y < 32; y++)
        for (int x = 0; x < 64; x++) {
            Position16<SuperMetroid.Core.Spatial.MapTiles> position = new(x, y);
            SuperMetroid.Core.Map.MapCell cell = map.Cell(position);
            // The slot comes from the position's row-major index, not from the loop counters.
            cells[SuperMetroid.Core.Progression.AreaMapSize.Extent.RowMajorIndex(position)] = new AreaMapDocumentCell {
                Kind = cell.Kind,
                Slope = cell.Slope,
                Top = cell.Edges.Top,
                Bottom = cell.Edges.Bottom,
                Left = cell.Edges.Left,
                Right = cell.Edges.Right
            };
        }
        System.Text.Json.JsonSerializer.Serialize(json, new MapPresentationDocument {
            Version = 2,
            Area = SuperMetroid.Core.Progression.AreaIdKeys.Installed.Of(map.Area),
            Cells = cells
        }, AssetExtractionJson.Info<MapPresentationDocument>(ArtworkJson.Options));
    }
}
