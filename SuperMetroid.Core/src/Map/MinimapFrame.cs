using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;


namespace SuperMetroid.Core.Map;

/// <summary>
/// Frame-local minimap state. Raw Samus position is RAM-oriented screen-local space; it is not a map coordinate.
/// </summary>
public sealed partial record MinimapFrame
{
    public required AreaId Area { get; init; }
    /// <summary>
    /// RoomMap counts map tiles while RoomSize counts room blocks; convert units before combining
    /// them with each other or with Samus.
    /// </summary>
    public required Position16<MapTiles> RoomMap { get; init; }
    public required Extent16<RoomBlocks> RoomSize { get; init; }
    public required Position16<RoomPixels> Samus { get; init; }
    public required int FrameCounter { get; init; }
    public required MapRevealMode MapRevealMode { get; init; }

    // Reason SN-204: normal visited-map layering must be host-applied before this value
    // reaches the renderer; the original shown-map reveal path is out of this slice's scope.
    public required IAreaMapView PresentationMap { get; init; }
}
