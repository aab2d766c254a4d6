using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Applies one of the room mutations at a block.
/// </summary>
public sealed partial record MotherBrainMutationRequest
    (Position16<RoomBlocks> Block, MotherBrainRoomMutation Mutation) : MotherBrainRoomChangeRequest (Block)
{
    /// <summary>The terrain change defined for <see cref="Mutation"/>.</summary>
    internal override TerrainChange Change => MotherBrainRoomMutationDefinitions.Changes[Mutation];
}
