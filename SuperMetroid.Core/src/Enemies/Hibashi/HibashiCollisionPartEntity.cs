/*
 * An enemy entity for a Hibashi collision part that holds its own state and hands each typed
 * animation step to HibashiBehavior, passing along its place and that state.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Enemies.Hibashi;

internal sealed partial class HibashiCollisionPartEntity : CommonParticipationEnemyEntity,
	IEnemyTypedAnimation
{
	private readonly HibashiCollisionPartState state;

	public HibashiCollisionPartEntity(
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		HibashiCollisionPartState state
	) : base(occupant, place, common) {
		this.state = state;
	}

	/// <summary>
	/// Builds the starting state from the place through HibashiBehavior, then chains to the public
	/// constructor.
	/// </summary>
	internal HibashiCollisionPartEntity(
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common
	) : this(
		occupant,
		place,
		common,
		HibashiBehavior.InitializeHibashiCollisionPart(place)
	) {
	}

	public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
		=> HibashiBehavior.AdvanceHibashiCollisionPartTypedAnimation(Place, state);
}
