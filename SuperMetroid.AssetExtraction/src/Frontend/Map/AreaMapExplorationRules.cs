/*
 * Rules that judge a stock map cell: whether it can be discovered, and whether it also reveals the
 * cell above.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

internal static partial class AreaMapExplorationRules
{
    /// <summary>
    /// Every kind except Empty counts as discoverable.
    /// </summary>
    internal static bool IsDiscoverable(MapCell stockCell) =>
        stockCell.Kind is not MapCellKind.Empty;

    /// <summary>
    /// True only for the two diagonal slopes with a solid top corner.
    /// </summary>
    internal static bool RevealsCellAbove(MapCell stockCell) =>
        stockCell.Slope is MapCellSlope.DiagonalNeTopRightSolid or MapCellSlope.DiagonalNwTopLeftSolid;
}
