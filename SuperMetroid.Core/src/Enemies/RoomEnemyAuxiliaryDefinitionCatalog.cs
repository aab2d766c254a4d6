/*
 * Defines enemy settings for three room markers that are not roster species and indexes them by
 * definition id, so callers look them up through TryGet.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>Enemy-like room markers that are not ordinary enemy roster species.</summary>
internal static partial class RoomEnemyAuxiliaryDefinitionCatalog
{
	/// <summary>
	/// Unlike the tubes, this marker has a rolling drop table and its own touch reaction, and it is
	/// stacked in front of Samus.
	/// </summary>
	internal static readonly RoomEnemyDefinition BabyMetroidCutscene = new(3200, 40, new(36, 36),
		4,
		null, null, GrappleEnemyReaction.Cancel, EnemyHurtResponse.Inert, EnemyDeathExplosion.Small,
		EnemyReaction.CommonPowerBomb, SpeciesOwnReactions.BabyMetroidCutsceneTouch, EnemyReaction.Ignore,
		EnemyHitboxScan.Scanned, EnemyHitboxScan.Withheld, EnemyDrops.Rolling(new(0, 0, 0, 255, 0, 0)),
		EnemyVulnerabilityDefinitions.Standard, EnemyStacking.InFrontOfSamus);
	/// <summary>
	/// Uses the default size, drops nothing, withholds both hitbox scans and is stacked behind
	/// Samus.
	/// </summary>
	internal static readonly RoomEnemyDefinition MotherBrainTubes = new(1000, 0, default,
		4,
		null, null, GrappleEnemyReaction.Cancel, EnemyHurtResponse.Inert, EnemyDeathExplosion.Small,
		EnemyReaction.CommonPowerBomb, EnemyReaction.Ignore, EnemyReaction.Ignore,
		EnemyHitboxScan.Withheld, EnemyHitboxScan.Withheld, EnemyDrops.Nothing,
		EnemyVulnerabilityDefinitions.Standard, EnemyStacking.BehindSamus);
	/// <summary>
	/// Has no settings of its own; this id resolves to the Ceres door-and-wall definition.
	/// </summary>
	internal static readonly RoomEnemyDefinition CeresGetawayChamberWall = RoomEnemyDefinitionCatalog.CeresDoorAndWall;

	/// <summary>
	/// Static fields initialize in textual order, so the three fields above are already set when
	/// this dictionary is built; declaring it above them would store unset values.
	/// </summary>
	internal static readonly Dictionary<EnemyDefinitionId, RoomEnemyDefinition> Definitions = new()
	{
		[EnemyDefinitionId.BabyMetroidCutscene] = BabyMetroidCutscene,
		[EnemyDefinitionId.MotherBrainTubes] = MotherBrainTubes,
		[EnemyDefinitionId.CeresGetawayChamberWall] = CeresGetawayChamberWall,
	};

	/// <summary>
	/// Returns false and a default definition for any id other than the three keys.
	/// </summary>
	internal static bool TryGet(EnemyDefinitionId definitionId, out RoomEnemyDefinition definition) =>
		Definitions.TryGetValue(definitionId, out definition);
}
