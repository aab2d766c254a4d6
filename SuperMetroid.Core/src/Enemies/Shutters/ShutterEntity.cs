/*
 * Abstract base for shutter enemies: it keeps the species behavior given at construction and
 * leaves main AI and animation to subclasses; the record carries spawn speed, direction, trigger,
 * travel distance and rests.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

internal abstract partial class ShuttersEntity :
	CommonParticipationEnemyEntity,
	IEnemyAi,
	IEnemyTypedAnimation,
	IEnemyPrivateShotReaction,
	IStateGraphNode
{
	public abstract void RunMainAi(IEnemyAiFrame frame);
	public abstract void AdvanceTypedAnimation(EnemyAnimationCueContext context);
	protected ShuttersEntity(ShuttersBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common) : base(occupant, place, common) {
		Species = species;
	}
	protected ShuttersBehavior Species { get; }

	public bool OwnsPrivateShotReaction(EnemyReaction reaction) {
		// Owned only when both the reaction and the occupant's shot definition are that same
		// shutter shot instance; a distinct but equal reaction is not owned.
		return ReferenceEquals(reaction, ShutterReactions.Shot) && ReferenceEquals(Occupant.Definition.Shot, ShutterReactions.Shot);
	}
}

internal sealed partial record ShutterSpawnSettings(
	SuperMetroid.Core.Spatial.SignedSixteenSixteen Speed,
	SuperMetroid.Core.Spatial.VerticalDirection PrimaryDirection,
	ShutterTrigger Trigger,
	int TravelDistance,
	ShutterRest RestAfterMovingUp,
	ShutterRest RestAfterMovingDown) :
	EnemySpawnSettings,
	IStateGraphNode
{
	internal ShutterTriggerMode TriggerMode => Trigger.Mode;
}
