using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Source-authored Crocomire composite membership.</summary>
static partial class CrocomirePartListingDefinitions
{
    /// <summary>Body before tongue.</summary>
    internal static EnemyComposite<EnemyDefinitionId> Listing { get; } =
        new([EnemyDefinitionId.Crocomire, EnemyDefinitionId.CrocomireTongue]);
}
