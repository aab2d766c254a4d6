using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>A bottom tube piece's drop: the piece being lowered, the room clears it
/// carries and the wait that follows it. Reactions route it to their bottom handler.</summary>
internal sealed partial record MotherBrainBottomTubeDrop(
	MotherBrainTubePiece Piece,
	RoomObjectSpawnRequest<MotherBrainRoomMutation> Clears,
	int WaitAfterUpdates)
	: MotherBrainFollowedTubeDrop(Clears, WaitAfterUpdates)
{
	internal override void React<TContext>(
		MotherBrainTubeDropReactions<TContext> reactions,
		TContext context)
	{
		// Null reactions are rejected before dispatch. Each drop kind calls its own handler, so a
		// bottom piece always reaches Bottom.
		Ensure.NotNull(reactions, nameof(reactions)).Bottom(this, context);
	}
}
