namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>What a library background shows.</summary>
public enum LibraryBackgroundView
{
    ColorMath,
    Picture,
    BossBody,
    SkyBands,
    BlankLocation,
    SkyRows,
    Nothing,
}
