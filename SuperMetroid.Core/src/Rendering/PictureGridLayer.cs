namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A grid of <see cref="Picture"/>s shifted by a scroll, drawn per scanline window.
/// </summary>
/// <param name="Grid"><para>The grid of pictures to display. Must not be <see langword="null"/>.</para></param>
/// <param name="Scroll"><para>The scroll offset to apply.</para></param>
public sealed partial record PictureGridLayer(PictureGrid Grid, Spatial.Offset16<Spatial.PlanePixels> Scroll) : DisplayLayer
{
    /// <summary>The grid of pictures to display. Must not be <see langword="null"/>.</summary>
    public PictureGrid Grid { get; init => field = Ensure.NotNull(value, nameof(value)); } = Ensure.NotNull(Grid, nameof(Grid));

    /// <summary>The screen window that limits where the layer is drawn.</summary>
    public ScreenWindow Window { get; init; }
}
