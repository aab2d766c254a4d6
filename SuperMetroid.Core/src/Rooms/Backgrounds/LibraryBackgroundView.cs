namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>What a library background shows.</summary>
public enum LibraryBackgroundView
{
    Picture,
    BossBody,
    SkyRows,
    Nothing,
}
