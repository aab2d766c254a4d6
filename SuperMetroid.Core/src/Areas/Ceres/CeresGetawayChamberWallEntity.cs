namespace SuperMetroid.Core.Areas.Ceres;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

/// <summary>Getaway-chamber wall enemy whose animation is driven by the Ceres door behavior.</summary>
internal sealed partial class CeresGetawayChamberWallEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
	private CeresDoorBehavior doors;
	/// <summary>
	/// Per-entity animation progress; the shared door behavior advances it each frame using this
	/// entity's Place.
	/// </summary>
	private readonly CeresDoorAnimationState state;

	/// <summary>Starts the door animation for the given <paramref name="side"/>.</summary>
	internal CeresGetawayChamberWallEntity(CeresDoorBehavior doors, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, CeresDoorSegment side)
		: this(doors, occupant, place, common, doors.Start(place, HorizontalDirection.Right, side)) { }

	/// <summary>
	/// Rebuilds the entity around an existing animation state without calling Start, so restoring
	/// an entity does not restart its door animation.
	/// </summary>
	[StateGraphConstructor]
	public CeresGetawayChamberWallEntity(CeresDoorBehavior doors, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, CeresDoorAnimationState state)
		: base(occupant, place, common)
	{
		this.doors = doors;
		this.state = state;
	}

	/// <summary>No independent body AI.</summary>
	public void RunMainAi(IEnemyAiFrame frame) { }

	/// <summary>Advances the door animation against Samus's current state.</summary>
	public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
		=> doors.AdvanceAnimation(Place, state, context.Samus);
}
