namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// The cells one stage of a station display occupies.
/// </summary>
/// <param name="DrawnBy">The objects that draw it.</param>
/// <param name="Runs">Blocks relative to the station block.</param>
internal sealed partial record StationFrameDefinition(
    IReadOnlyList<RoomObjectKind> DrawnBy,
    IReadOnlyList<RoomObjectShapeRun> Runs);
