namespace SuperMetroid.Core.Spatial;

/// <summary>
/// At 8 pixels a cell, the 256 by 224 screen is 32 by 28 background cells.
/// </summary>
public static partial class ScreenGeometry
{
    #region Constant sizes

    // These describe the screen itself, independent of any room or shot.

    public const int ScreenWidthPixels        = 256;
    public const int ScreenHeightPixels       = 224;
    public const int GameplayHudHeightPixels  = 32;   // status bar stripped from the gameplay screen shot
    public const int BackgroundCellSizePixels = 8;

    public static Extent16<ScreenPixels> ScreenSize => new(ScreenWidthPixels, ScreenHeightPixels);

    #endregion
}
