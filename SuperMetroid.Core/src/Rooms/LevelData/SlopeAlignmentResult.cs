using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Describes a usable Samus position after slope alignment.
/// </summary>
/// <param name="Position">The aligned absolute room-pixel position.</param>
/// <param name="Adjusted">Whether slope alignment changed the supplied position.</param>
public readonly partial record struct SlopeAlignmentResult(
    Position16<RoomPixels> Position,
    bool Adjusted) : IStateGraphNode;
