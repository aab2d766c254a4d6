using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One sheet entry's frame, plus whether anything in it is visible.
/// </summary>
[StateGraph]
internal sealed partial record SheetFrameSource(string Name, SpriteFrame Frame, SpriteArtwork Characters, int? Palette = null, int DrawRow = 0)
{
	/// <summary>
	/// Whether any pixel of this entry's frame has a nonzero colour index.
	/// </summary>
	internal bool ShowsAnything()
	{
		// A frame with no parts, or only empty parts, reports false.
		foreach (SpriteFramePart part in Frame.Parts)
			for (int y = 0; y < part.Size.Y; y++)
				for (int x = 0; x < part.Size.X; x++)
				{
					int color = Characters.ColorIndex(
						part.CharacterAt(Position16<ScreenPixels>.Of(x, y), out Position16<CharacterPixels> character),
						character);
					// Only index zero counts as showing nothing, and the first nonzero pixel ends
					// the scan.
					if (color != 0)
						return true;
				}

		return false;
	}
}
