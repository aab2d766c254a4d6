namespace SuperMetroid.Core.Rendering;

/// <summary>
/// How a gradient stop's colour is blended over the lines below it: darkening the floor and
/// backdrop, or brightening them and the sprites. The later names are other users' names for the
/// same two blends.
/// </summary>
public enum GradientBlend
{
    DarkensFloorAndBackdrop,
    BrightensFloorBackdropAndSprites,

    Darken = DarkensFloorAndBackdrop,
    Brighten = BrightensFloorBackdropAndSprites,
    First = DarkensFloorAndBackdrop,
    Last = BrightensFloorBackdropAndSprites,
}
