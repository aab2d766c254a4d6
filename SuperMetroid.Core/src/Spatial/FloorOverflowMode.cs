namespace SuperMetroid.Core.Spatial;

/// <summary>
/// What a turned floor shows outside its picture: the backdrop (it is transparent there), or the picture repeated.
/// </summary>
public enum FloorOverflowMode
{
    Backdrop,
    Repeat,
    Transparent = Backdrop,
}
