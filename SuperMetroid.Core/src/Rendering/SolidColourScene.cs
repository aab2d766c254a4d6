using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rendering;

/// <summary>The whole display a single <see cref="RgbaPixel"/>.</summary>
public sealed partial class SolidColourScene : DisplayScene
{
	/// <summary>The colour filling the display.</summary>
	public RgbaPixel Colour { get; }

	/// <summary>Presents a scene that is one <paramref name="colour"/> across the whole display, at <paramref name="brightness"/>.</summary>
	public SolidColourScene(RgbaPixel colour,
							DisplayBrightness brightness)
		: base(brightness) => Colour = colour;

	/// <inheritdoc/>
	public override void DrawWith<TDrawer>(TDrawer drawer) => drawer.DrawSolidColour(this);

	/// <inheritdoc/>
	internal override DisplayScene AtBrightness(DisplayBrightness brightness) => new SolidColourScene(Colour, brightness);
}
