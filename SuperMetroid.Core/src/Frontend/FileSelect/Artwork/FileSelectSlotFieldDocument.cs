/*
 * Holds the four plane-pixel anchors used for one save slot's fields; each is required and
 * init-only, so every initializer must set all four.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect.Artwork;

public sealed partial record FileSelectSlotFieldDocument
{
	public required Position16<PlanePixels> EnergyAnchor { get; init; }
	public required Position16<PlanePixels> HealthAnchor { get; init; }
	public required Position16<PlanePixels> NoDataAnchor { get; init; }
	public required Position16<PlanePixels> TimeValueAnchor { get; init; }
}
