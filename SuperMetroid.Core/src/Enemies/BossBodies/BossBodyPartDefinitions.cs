using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>Which sheets a multi-part boss body draws, back to front.</summary>
internal static partial class BossBodyPartDefinitions
{
    /// <summary>
    /// The sheets each owner's body draws, back to front. An owner without an entry draws its own
    /// body and shows no parts.
    /// </summary>
    internal static IReadOnlyDictionary<BossBodyOwner, ImmutableArray<EnemyDefinitionId>> DrawOrders { get; } =
        new Dictionary<BossBodyOwner, ImmutableArray<EnemyDefinitionId>>
        {
            [BossBodyOwner.Phantoon] =
            [
                EnemyDefinitionId.PhantoonBody,
                EnemyDefinitionId.PhantoonEye,
                EnemyDefinitionId.PhantoonTentacles,
                EnemyDefinitionId.PhantoonMouth,
            ],
            [BossBodyOwner.Draygon] =
            [
                EnemyDefinitionId.DraygonBody,
                EnemyDefinitionId.DraygonEye,
                EnemyDefinitionId.DraygonArms,
            ],
            [BossBodyOwner.Crocomire] =
            [
                EnemyDefinitionId.Crocomire,
            ],
            [BossBodyOwner.MotherBrain] =
            [
                EnemyDefinitionId.MotherBrainBody,
            ],
        };
}
