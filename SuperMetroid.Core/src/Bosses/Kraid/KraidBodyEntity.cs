namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

/// <summary>
/// The Kraid body part as a room enemy whose hitboxes
/// come from its projectile frames.
/// </summary>
internal sealed partial class KraidBodyEntity(
	KraidBehavior species,
	RoomEnemyOccupant occupant,
	RoomEnemyPlace place,
	EnemyCommonParticipation common,
	KraidEnemyState encounter)
	: KraidEntity(
		species,
		occupant,
		place,
		common,
		encounter)
{
	/// <summary>
	/// Used when no encounter state exists yet. BeginKraid creates it from the place before the
	/// primary constructor runs.
	/// </summary>
	internal KraidBodyEntity(
		KraidBehavior species,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common)
		: this(
			species,
			occupant,
			place,
			common,
			species.BeginKraid(place))
	{
	}

	/// <summary>
	/// The species runs the main AI each frame, given this body's occupant and encounter state.
	/// </summary>
	public override void RunMainAi(IEnemyAiFrame frame) =>
		Species.RunKraidMainAi(this.Occupant, this.Encounter, frame);

	public override EnemyCapabilities Capabilities =>
		EnemyCapabilities.ProjectileFrameHitboxes;
}
