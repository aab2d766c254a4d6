/*
 * Maps two enemy definition ids to their platform kinds through a read-only dictionary interface.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Platforms;

internal static partial class PlatformKindDefinitions
{
    /// <summary>
    /// Any other id has no entry, and indexing with it throws KeyNotFoundException.
    /// </summary>
    internal static readonly IReadOnlyDictionary<EnemyDefinitionId, PlatformKind> Kinds =
        new Dictionary<EnemyDefinitionId, PlatformKind>
        {
            [EnemyDefinitionId.SuspensorPlatform] = PlatformKind.SuspensorPlatform,
            [EnemyDefinitionId.Tripper] = PlatformKind.Tripper,
        };
}
