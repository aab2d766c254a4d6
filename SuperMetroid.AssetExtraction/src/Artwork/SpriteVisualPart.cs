using SuperMetroid.Core.Assets;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One part of an authored sprite frame as the installed documents hold it: its offset from the
/// frame's origin, its tile named by column and row in the frame's character picture, its size in
/// pixels (8 or 16), its depth, its palette row where the frame names one, and its flips.
/// </summary>
public sealed partial record SpriteVisualPart
{
	public required int OffsetX { get; init; }
	public required int OffsetY { get; init; }
	public required int TileColumn { get; init; }
	public required int TileRow { get; init; }
	public required int Size { get; init; }
	[JsonConverter(typeof(ActorDepthJsonConverter))]
	public required ActorDepth Depth { get; init; }
	public int? Palette { get; init; }
	public required bool FlipX { get; init; }
	public required bool FlipY { get; init; }
}
