/*
 * A steam column's touch reaction is the species' own Ceres steam touch reaction.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresSteamReactions
{
    internal static EnemyReaction Touch => SpeciesOwnReactions.CeresSteamTouch;
}
