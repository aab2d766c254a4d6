/*
 * Builds a single fixed-order table of enemy projectile presentation frames by appending each
 * addition list after the first program frames, then exposes it read-only.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class EnemyProjectilePresentationFrameSets
{
    /// <summary>
    /// Lists are concatenated in array order, so reordering them shifts the positions of later
    /// frames in Frames.
    /// </summary>
    private static readonly IReadOnlyList<EnemyProjectilePresentationFrameDefinition>[] Additions =
    [
        EnemyProjectilePresentationFrameDefinitions.PreGoldenTorizoAdditions,
        EnemyProjectilePresentationFrameDefinitions.PreGoldenTorizoEggAdditions,
        EnemyProjectilePresentationFrameDefinitions.PreTorizoEffectsAdditions,
        EnemyProjectilePresentationFrameDefinitions.PreGenericEnemyDeathAdditions,
        EnemyProjectilePresentationFrameDefinitions.PreEnvironmentAndAttackAdditions,
        EnemyProjectilePresentationFrameDefinitions.PreMotherBrainAndStatueAdditions,
        EnemyProjectilePresentationFrameDefinitions.PreWorkRobotAdditions,
        EnemyProjectilePresentationFrameDefinitions.PrePolypRockAdditions,
        EnemyProjectilePresentationFrameDefinitions.PreKagoBugWaitingAdditions,
        EnemyProjectilePresentationFrameDefinitions.CurrentAdditions
    ];

    /// <summary>
    /// Built once when the type initializes; an empty addition list contributes nothing.
    /// </summary>
    private static readonly EnemyProjectilePresentationFrameDefinition[] Frames =
        [.. EnemyProjectilePresentationFrameDefinitions.FirstProgramFrames,
           .. Additions.SelectMany(
               static added => added)];

    /// <summary>
    /// Returns a read-only view over the array without copying it.
    /// </summary>
    internal static ReadOnlySpan<EnemyProjectilePresentationFrameDefinition> All =>
        Frames;
}
