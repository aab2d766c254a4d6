/*
 * Keeps save-marker anchor positions keyed by string identifier and resolves a load station by
 * converting it to that identifier, then looking it up. A station with no installed anchor throws
 * InvalidDataException instead of yielding a default position.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map.Artwork;

/// <summary>Installed save-marker anchors, addressed by load station.</summary>
public sealed partial class MapSaveMarkerPositions
{
    internal readonly Dictionary<string, Position16<MapPixels>> anchors;

    /// <summary>
    /// The entries are copied into a new ordinal dictionary, so keys match only on exact,
    /// case-sensitive text, and later edits to the caller's dictionary do not reach this instance.
    /// </summary>
    internal MapSaveMarkerPositions(
        IReadOnlyDictionary<string, Position16<MapPixels>> anchors) =>
        this.anchors = new(Ensure.NotNull(anchors, nameof(anchors)), StringComparer.Ordinal);

    /// <summary>Returns the anchor named by the installed load station.</summary>
    public Position16<MapPixels> Get(LoadStation station)
    {
        var identifier = MapSaveMarkers.Id(station);

        return anchors.TryGetValue(identifier, out var position)
            ? position
            : throw new InvalidDataException(
                $"Save marker {identifier} is not installed.");
    }
}
