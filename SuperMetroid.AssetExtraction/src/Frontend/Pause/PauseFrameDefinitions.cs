using SuperMetroid.Core.Frontend.Pause;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Rows and palettes internal to the pause sheet's composition.
/// </summary>
internal static partial class PauseFrameDefinitions

{
    /// <summary>The first cell row of the button rows page.</summary>
    internal const int ButtonRowsFirstRow = 25;

    /// <summary>The first row of the button tilemap copied into that page.</summary>
    internal const int ButtonSourceFirstRow = 9;

    /// <summary>
    /// Rows 25 and 26 of the page take rows 9 and 10 of the button tilemap, in order.
    /// </summary>
    internal const int ButtonRowCount = 2;

    /// <summary>The palettes a button word is drawn in, lit and dimmed.</summary>
    internal const int LitPalette = 2, DimPalette = 5;
}
