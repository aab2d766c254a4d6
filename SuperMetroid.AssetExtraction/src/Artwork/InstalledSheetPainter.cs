/*
 * Paints sprite or picture sheet layouts onto one reused canvas and converts the painted planes
 * into an installed sheet.
 */
namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core;

internal sealed partial class InstalledSheetPainter
{
	private readonly SpriteSheetCanvas canvas = new();

	internal InstalledSheet Install(SpriteSheetLayout layout)
	{
		Ensure.NotNull(layout, nameof(layout));
		// The canvas is shared between calls. Clearing it to the layout's size first keeps pixels
		// from an earlier Install out of this sheet.
		SpriteSheetPlanes target = canvas.Cleared(layout.Size);
		return InstalledSheetConversion.Install(layout.Paint(target), target.Size, target.Pixels, target.Inks);
	}

	internal InstalledSheet Install(PictureSheetLayout layout)
	{
		Ensure.NotNull(layout, nameof(layout));
		SpriteSheetPlanes target = canvas.Cleared(layout.Size);
		return InstalledSheetConversion.Install(layout.Paint(target), target.Size, target.Pixels, target.Inks);
	}
}
