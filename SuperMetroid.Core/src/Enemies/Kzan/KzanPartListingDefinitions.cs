namespace SuperMetroid.Core.Enemies.Kzan;

/// <summary>
/// Part listings for the two-part Kzan pair.
/// </summary>
internal static partial class KzanPartListingDefinitions
{
    /// <summary>
    /// Order sets each part's index: KzanTop is 0, KzanBottom is 1.
    /// </summary>
    internal static EnemyComposite<EnemyDefinitionId> Listing { get; } = new([
        EnemyDefinitionId.KzanTop,
        EnemyDefinitionId.KzanBottom,
    ]);
}
