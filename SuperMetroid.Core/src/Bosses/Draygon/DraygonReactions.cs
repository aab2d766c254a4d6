/*
 * Exposes Draygon's touch and shot reactions and two reaction lists; the second list adds DudShot
 * after the shot reaction.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonReactions
{
	internal static EnemyReaction Touch =>
		SpeciesOwnReactions.DraygonTouch;

	internal static EnemyReaction Shot => SpeciesOwnReactions.DraygonShot;

	/// <summary>
	/// An expression body with a collection expression builds a new list on every read.
	/// </summary>
	internal static IReadOnlyList<EnemyReaction> WithOwnBombStages =>
		[Shot];

	internal static IReadOnlyList<EnemyReaction> PrivateShots =>
		[Shot, EnemyReaction.DudShot];
}
