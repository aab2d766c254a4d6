/*
 * Holds a single shared listing of follower roles, leader first and follower second, built once.
 */
namespace SuperMetroid.Core.Enemies;

/// <summary>Enemy leader/follower listings.</summary>
internal static partial class EnemyFollowerListingDefinitions
{
    internal static EnemyComposite<EnemyFollowerRole> Listing { get; } = new(
    [
        EnemyFollowerRole.Leader,
        EnemyFollowerRole.Follower,
    ]);
}
