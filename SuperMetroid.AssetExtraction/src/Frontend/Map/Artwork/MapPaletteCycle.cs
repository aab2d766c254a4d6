using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>The map highlight's palette cycle as read: each frame's timing and highlight colour.</summary>
public sealed partial class MapPaletteCycle
{
    private readonly RgbColor[] highlights;

    internal MapPaletteCycle(int[] durations, RgbColor[] highlights)
    {
        Timing = new MapHighlightCycle([.. Ensure.NotNull(durations, nameof(durations))]);
        this.highlights = Ensure.NotNull(highlights, nameof(highlights));
    }

    /// <summary>How long each frame is shown.</summary>
    public MapHighlightCycle Timing { get; }

    public int FrameCount => highlights.Length;

    /// <summary>The colour every highlight ink takes in frame <paramref name="frame"/>.</summary>
    public RgbColor Highlight(int frame) => highlights[frame];
}
