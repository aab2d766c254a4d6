/*
 * Registers one creation callback for the Ceres Ridley definition id. Each spawn builds a new
 * CeresRidleyEntity that shares the factory's behavior, escape status and room warning, and
 * returns it as a running occupant.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class CeresRidleyEntityFactory : IEnemyEntityFactory
{
	private CeresRidleyBehavior ceres;

	private ICeresEscapeStatus escape;

	private RoomWarning warning;

	public CeresRidleyEntityFactory(
		CeresRidleyBehavior ceres,
		ICeresEscapeStatus escape,
		RoomWarning warning)
	{
		this.ceres = ceres;
		this.escape = escape;
		this.warning = warning;
	}

	/// <summary>
	/// Ensure.NotNull checks the registrar before the spawn rule is added.
	/// </summary>
	public void OfferCreations(EnemySpeciesRegistrar registrar) =>
		Ensure.NotNull(registrar)
			.Spawns<EnemySpawnSettings>([
				EnemyDefinitionId.RidleyCeres],
				CreateRidley);

	/// <summary>
	/// The spawn settings are accepted but not used.
	/// </summary>
	private EnemyOccupant CreateRidley(
		RoomEnemyOccupant occupant,
		EnemySpawnSettings settings,
		RoomEnemyPlace place,
		EnemyCommonParticipation common) =>
		EnemyOccupant.Running(
			new CeresRidleyEntity(ceres, escape, warning, occupant, place, common));
}
