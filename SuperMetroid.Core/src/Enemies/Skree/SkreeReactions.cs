/*
 * Holds the species reaction used when a Skree is shot.
 */
namespace SuperMetroid.Core.Enemies.Skree;
internal static partial class SkreeReactions
{
    internal static EnemyReaction Shot { get; } =
        EnemyReaction.OfSpecies("Skree.Shot");
}
