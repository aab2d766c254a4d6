using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Reveals one mural row through that row's terrain draw.
/// </summary>
public sealed partial record MotherBrainMuralRowReveal : MotherBrainRoomChangeRequest
{
    /// <summary>The request is made at the row's own block.</summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    internal MotherBrainMuralRowReveal(MotherBrainMuralRow row)
        : base(row.Block) => Row = row;

    public required MotherBrainMuralRow Row { get; init; }

    /// <summary>
    /// The change is the row's own reveal draw, fixed when the row was built.
    /// </summary>
    internal override TerrainChange Change => Row.Reveal;
}
