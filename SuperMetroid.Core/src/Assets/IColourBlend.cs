namespace SuperMetroid.Core.Assets;

/// <summary>
/// How a renderer works out a colour part of the way through a fade, or at a fade level.
/// </summary>
public interface IColourBlend
{
    RgbColor Partway(RgbColor from, RgbColor to, FadeLevel progress);

    RgbColor AtLevel(RgbColor colour, FadeLevel level);
}
