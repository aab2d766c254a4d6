namespace SuperMetroid.Core.Spatial;

/// <summary>
/// How a picture is mirrored when drawn: across the horizontal, the vertical, or both axes, as flags
/// (horizontal 1, vertical 2).
/// </summary>
[Flags]
public enum PictureFlip
{
    None = 0,
    Horizontal = 1,
    Vertical = 2,
    BothAxes = Horizontal | Vertical,
    Normal = None,
    Horizontally = Horizontal,
    HorizontalFlip = Horizontal,
    Vertically = Vertical,
    VerticalFlip = Vertical,
}
