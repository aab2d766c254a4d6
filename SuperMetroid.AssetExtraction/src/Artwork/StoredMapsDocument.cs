/*
 * Holds one 16-bit extent in image pixels per string key, kept as a record of maps.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Artwork;

[StateGraph]
public sealed partial record StoredMapsDocument
{
	public required Dictionary<string, Extent16<ImagePixels>> Maps { get; init; }
}
