/*
 * Declares the two Ceres haze colours and an interface that looks up palette effect colours by
 * key.
 */
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Fx.Artwork;

public enum CeresHazeColor { Blue, Red }
public interface IPaletteFxColorSource
{
    bool TryReadColor(PaletteFxColorKey key, out RgbColor color);
}
