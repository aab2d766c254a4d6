using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;

/// <summary>Norfair's Ridley colours exactly as its palette format stores them.</summary>
public sealed partial class NorfairRidleyColorCatalog
{
    /// <summary>
    /// Both are built once in the constructor; the resolvers only read them.
    /// </summary>
    private readonly InstalledColourRows initial;
    private readonly InstalledColourRows reveal;

    /// <summary>The format's own reader, which validates the counts once.</summary>
    internal NorfairRidleyColorCatalog(RgbColor[] initial, RgbColor[][] reveal)
    {
        // 32 matches ResolveInitial's colour range of 0 to 31.
        this.initial = new InstalledColourRows(
            initial, 32, "Norfair Ridley initial");
        // 14 matches ResolveReveal's colour range of 0 to 13.
        this.reveal = new InstalledColourRows(
            reveal, 15,
            14, "Norfair Ridley reveal");
    }

    /// <summary>A colour of the initial palette; <c>color</c> is 0 to 31.</summary>
    internal RgbColor ResolveInitial(int color)
    {
        return initial.Colour(color);
    }

    /// <summary>A colour of reveal <c>step</c>'s palette; <c>color</c> is 0 to 13.</summary>
    internal RgbColor ResolveReveal(int step, int color)
    {
        return reveal.Colour(step, color);
    }
}
