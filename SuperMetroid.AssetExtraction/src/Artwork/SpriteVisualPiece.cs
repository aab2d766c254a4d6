using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
using System;
using System.IO;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// A sprite part in the authoring form: its tile named by column and row within the tiles document, its palette as an index rather than an address.
/// </summary>
[StateGraph]
public sealed partial record SpriteVisualPiece
{
	public required int OffsetX { get; init; }
	public required int OffsetY { get; init; }
	public required int TileColumn { get; init; }
	public required int TileRow { get; init; }
	public required int Size { get; init; }
	[JsonConverter(typeof(ActorDepthJsonConverter))]
	public required ActorDepth Depth { get; init; }
	public required int Palette { get; init; }
	public required bool FlipX { get; init; }
	public required bool FlipY { get; init; }

	/// <summary>
	/// The part the picture format holds, on a tile document whose sheet is <paramref name="tileColumns"/> columns wide.
	/// </summary>
	public SpritePart ToSpritePart(int tileColumns)
	{
		// Checked first because only Size is 16 reaches the part, so any other size would silently
		// become an 8-pixel part.
		if (Size is not (8 or 16)) throw new InvalidDataException($"A sprite part is {Size} pixels square; parts are 8 or 16.");
		try
		{
			// Tiles count row by row: on a sheet 16 columns wide, column 3 of row 2 is character
			// 35.
			return SpritePart.Create(
				Offset16<ScreenPixels>.Of(OffsetX, OffsetY),
				Size is 16,
				TileRow * tileColumns + TileColumn,
				Palette,
				Depth,
				(FlipX ? PictureFlip.Horizontal : PictureFlip.None) | (FlipY ? PictureFlip.Vertical : PictureFlip.None));
		}
		catch (ArgumentOutOfRangeException cause)
		{
			// Range failures surface as InvalidDataException, like the size check, keeping the
			// cause.
			throw new InvalidDataException("A sprite part has an offset, character, palette or depth outside its range.", cause);
		}
	}

	/// <summary>
	/// Reverses that numbering, so tileColumns must be nonzero: character 35 on 16 columns gives
	/// column 3, row 2.
	/// </summary>
	public static SpriteVisualPiece FromSpritePart(SpritePart part, int tileColumns) => new()
	{
		OffsetX = part.Offset.X,
		OffsetY = part.Offset.Y,
		TileColumn = part.Character % tileColumns,
		TileRow = part.Character / tileColumns,
		Size = part.Large ? 16 : 8,
		Depth = part.Depth,
		Palette = part.Palette,
		FlipX = part.FlipsHorizontally,
		FlipY = part.FlipsVertically,
	};
}
