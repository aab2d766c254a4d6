/*
 * Kraid's foot as a room enemy. SetUp has the species' limb helper initialize the foot state and
 * pass on the encounter before the entity is built. The entity then sends hitbox lookups, shot
 * reactions and main AI, with the camera's Y, through the combat and limb helpers using that foot
 * state.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidFootEntity(
	KraidBehavior species,
	RoomEnemyOccupant occupant,
	RoomEnemyPlace place,
	EnemyCommonParticipation common,
	KraidEnemyState encounter)
	: KraidLimbEntity(species, occupant, place, common, encounter)
{
	internal static KraidFootEntity SetUp(KraidBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, KraidEnemyState encounter)
		=> new(species, occupant, place, common, species.Limbs.InitializeKraidFoot(place, encounter));

	internal override KraidAnimatedPartState Part => Encounter.FootState;

	public override EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe) => KraidCombat.FindKraidFootHitboxReaction(Place, Part.Pose, probe);
	protected override EnemyShotReaction LimbShotReaction => KraidCombat.FootShotReaction;

	/// <summary>
	/// Returns true for every bomb context without reading it.
	/// </summary>
	public override bool TryReactToBomb(EnemyBombContext context) => true;

	public override void RunMainAi(IEnemyAiFrame frame) => Species.Limbs.RunKraidFootMain(Place, Encounter.FootState, frame.Camera.Y);
}
