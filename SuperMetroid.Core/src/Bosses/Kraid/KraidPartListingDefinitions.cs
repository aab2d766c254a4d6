using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Kraid's reusable part roster, which
/// <see cref="EnemyCompositeListing.Member"/> uses to hand back the
/// matching part's place.
/// </summary>
internal static partial class KraidPartListingDefinitions
{
    /// <summary>
    /// Kraid's eight-part listing in its fixed roster order — body, arm,
    /// three lints, foot, and two nails.
    /// </summary>
    internal static EnemyComposite<EnemyDefinitionId> Listing { get; } =
        new EnemyComposite<EnemyDefinitionId>([
            EnemyDefinitionId.Kraid,
            EnemyDefinitionId.KraidArm,
            EnemyDefinitionId.KraidLintTop,
            EnemyDefinitionId.KraidLintMiddle,
            EnemyDefinitionId.KraidLintBottom,
            EnemyDefinitionId.KraidFoot,
            EnemyDefinitionId.KraidFirstNail,
            EnemyDefinitionId.KraidSecondNail,
        ]);
}
