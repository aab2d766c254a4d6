using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>The map highlight's palette cycle as read: each frame's duration and highlight colour.</summary>
public sealed partial class MapPaletteCycle
{
    private readonly int[] durations;
    private readonly RgbColor[] highlights;

    internal MapPaletteCycle(int[] durations, RgbColor[] highlights)
    {
        this.durations = Ensure.NotNull(durations, nameof(durations));
        this.highlights = Ensure.NotNull(highlights, nameof(highlights));
    }

    public int FrameCount => highlights.Length;

    /// <summary>Ticks frame <paramref name="frame"/> shows before the next.</summary>
    public int Duration(int frame) => durations[frame];

    /// <summary>The colour every highlight ink takes in frame <paramref name="frame"/>.</summary>
    public RgbColor Highlight(int frame) => highlights[frame];
}
