/*
 * Represents Crocomire's tongue as a room enemy whose encounter state comes from its tongue state.
 * Its main AI does nothing and hitbox probes always miss. Animation goes through the fight's
 * tongue animation routine. It owns touch and shot only when the occupant definition marks those
 * reactions ordinary.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal sealed partial class CrocomireTongueEntity
	: CrocomireEntity
{
	private readonly CrocomireTongueState tongue;

	public CrocomireTongueEntity(
		CrocomireBehavior species,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		CrocomireTongueState tongue)
		: base(species, occupant, place, common)
	{
		this.tongue = tongue;
	}

	/// <summary>
	/// Gets the tongue state from the fight's initializer for this place and encounter, then chains
	/// to the public constructor.
	/// </summary>
	internal CrocomireTongueEntity(
		CrocomireBehavior species,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		CrocomireEnemyState encounter)
		: this(species, occupant, place, common,
			species.Fight.InitializeCrocomireTongue(place, encounter))
	{
	}

	/// <summary>
	/// Returns the Crocomire state the tongue state was built with, not state held by this entity.
	/// </summary>
	internal override CrocomireEnemyState Encounter
		=> tongue.Crocomire;

	public override void RunMainAi(IEnemyAiFrame frame)
	{
	}

	public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
		=> CrocomireFight.AdvanceCrocomireTongueAnimation(Place, tongue);

	public override EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe)
		=> EnemyHitboxContact.Missed;

	protected override bool OwnsTouch
		=> Occupant.Definition.Touch.IsOrdinary;

	protected override bool OwnsShot
		=> Occupant.Definition.Shot.IsOrdinary;
}
