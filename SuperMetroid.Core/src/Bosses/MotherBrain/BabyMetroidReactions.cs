/*
 * Exposes the baby Metroid's touch and shot reactions by forwarding to SpeciesOwnReactions.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class BabyMetroidReactions
{
    internal static EnemyReaction Touch => SpeciesOwnReactions.BabyMetroidTouch;

    internal static EnemyReaction Shot => SpeciesOwnReactions.BabyMetroidShot;
}
