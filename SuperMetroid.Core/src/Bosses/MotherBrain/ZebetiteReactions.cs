/*
 * Exposes the zebetite's touch and shot reactions by forwarding to the species' own reactions.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class ZebetiteReactions
{
    internal static EnemyReaction Touch => SpeciesOwnReactions.ZebetiteTouch;
    internal static EnemyReaction Shot => SpeciesOwnReactions.ZebetiteShot;
}
