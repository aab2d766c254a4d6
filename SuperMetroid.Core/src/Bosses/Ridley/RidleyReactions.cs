/*
 * Supplies Ridley's reaction identities: one species-scoped touch reaction created once, and the
 * shot reaction from SpeciesOwnReactions.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>Reaction identities used by Ridley.</summary>
internal static partial class RidleyReactions
{
	internal static EnemyReaction FrameHitboxTouch { get; } =
		EnemyReaction.OfSpecies("Ridley.FrameHitboxTouch");

	internal static EnemyReaction Shot =>
		SpeciesOwnReactions.RidleyShot;
}
