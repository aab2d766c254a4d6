using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.Core.Rendering;

/// A liquid laid over a room's picture area.
public sealed partial record LiquidOverlay(LiquidArtwork Artwork, int SurfaceLine) : OverlayPicture
{
	/// Screen line where the surface meets the air, or 0 when fully submerged.
	public int SurfaceLine
	{
		get;
		init => field = value;
	} = SurfaceLine;

	public LiquidArtwork Artwork { get; } = Ensure.NotNull(Artwork);

	public bool ShowsSurface => SurfaceLine > 0;

	/// The top screen line given to the renderer, placed so that the artwork's
	/// surface row falls on the surface line.
	public int SurfaceTopLine => SurfaceLine - Artwork.SurfaceRow;
}
