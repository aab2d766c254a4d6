using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// A further picture blended over the display with a <see cref="BlendOperation"/>,
/// from <see cref="FirstLine"/> to the end of the screen, scrolled line by line by
/// <see cref="Horizontal"/>.
/// </summary>
public sealed partial record OverlayBlendLayer : DisplayLayer
{
    public LineScroll Horizontal { get; }

    /// <summary>The picture laid over the display.</summary>
    public OverlayPicture Picture { get; }

    /// <summary>
    /// First line blended; blending runs from here to the screen's end.
    /// </summary>
    public int FirstLine { get; }

    /// <summary>How the picture blends with what lies under it.</summary>
    public BlendOperation Operation { get; }

	public OverlayBlendLayer(
		OverlayPicture picture,
		int firstLine,
		BlendOperation operation,
		LineScroll horizontal)
	{
		// ScreenGeometry.ScreenHeightPixels itself is accepted and leaves no line blended.
		if (firstLine < 0 || firstLine > ScreenGeometry.ScreenHeightPixels)
			throw new ArgumentOutOfRangeException(nameof(firstLine));

		Picture = picture;
		FirstLine = firstLine;
		Operation = operation;
		Horizontal = Ensure.NotNull(horizontal);
	}
}
