using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One frame within a shared sprite sheet, with its
/// coordinates given in <see cref="ImagePixels"/>.
/// </summary>
public sealed partial record SpriteSheetFrameDocument : IStateGraphNode
{
	/// <summary>
	/// Each member has its own number, 1 to 5, and Depth as the only optional member takes the last
	/// one.
	/// </summary>
	[StateGraph(1)]
	public required Position16<ImagePixels> Corner { get; init; }

	[StateGraph(2)]
	public required Extent16<ImagePixels> Size { get; init; }

	/// <summary>
	/// Origin is an offset rather than a position, so its type differs from Corner's even though
	/// both are in image pixels.
	/// </summary>
	[StateGraph(3)]
	public required Offset16<ImagePixels> Origin { get; init; }

	[StateGraph(4)]
	public required ImageColourGroups ColourGroups { get; init; }

	/// <summary>
	/// The depth layer the frame is drawn on.
	/// Optional: left out of the JSON when absent.
	/// </summary>
	[StateGraph(5)]
	[JsonConverter(typeof(ActorDepthJsonConverter))]
	[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
	public ActorDepth? Depth { get; init; }
}
