namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>The layers written pictures are drawn on.</summary>
public enum WrittenPictureLayer
{
    WrittenOverRoom,
    FxOverlay,
}
