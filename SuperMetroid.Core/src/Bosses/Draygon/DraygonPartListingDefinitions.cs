using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>The enemy definitions that host Draygon's four parts: the body,
/// the eye, the tail and the arms.</summary>
internal static partial class DraygonPartListingDefinitions
{
    /// <summary>Draygon's part definitions.</summary>
    internal static EnemyComposite<EnemyDefinitionId> Listing { get; } =
        new([
            EnemyDefinitionId.DraygonBody,
            EnemyDefinitionId.DraygonEye,
            EnemyDefinitionId.DraygonTail,
            EnemyDefinitionId.DraygonArms,
        ]);
}
