using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>Eight exact BGR555 frames and their installed replacements.</summary>
public sealed partial class ZebetiteColorCatalog : IStateGraphNode
{
    private readonly InstalledColourRows frames;

    /// <summary>
    /// Rows are shaped as ZebetiteColorFormat's eight frames of two colours each.
    /// </summary>
    internal ZebetiteColorCatalog(RgbColor[][] frames)
    {
        this.frames = new(
            frames,
            ZebetiteColorFormat.FrameCount,
            ZebetiteColorFormat.ColorsPerFrame,
            "Zebetite pulse");
    }

    /// <summary>
    /// Resolves the installed color for a source frame instead of approximating it from
    /// the tile replacement. Zebetite can animate while Mother Brain remains replaced.
    /// </summary>
    public RgbColor Resolve(int frame, int color) => frames.Colour(frame, color);
}

/// <summary>Fixed structural constants for Super Metroid's eight Zebetite color frames.</summary>
public static partial class ZebetiteColorFormat
{
    /// <summary>
    /// Eight pulse frames with two colours each give sixteen colours in all.
    /// </summary>
    public const int FrameCount = 8;
    public const int ColorsPerFrame = 2;
}
