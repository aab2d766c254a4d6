/*
 * Holds the shared Tripper shot reaction that platforms compare by reference.
 */
namespace SuperMetroid.Core.Enemies.Platforms;

internal static partial class PlatformsReactions {
    internal static EnemyReaction TripperShot { get; } =
        EnemyReaction.OfSpecies("Tripper.TripperShot");
}
