/*
 * Looks up Spore Spawn's collision components by enemy frame.
 */
using System.IO;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraphCatalog("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCollision")]
internal static partial class SporeSpawnCollision
{
    internal static bool IsFrame(EnemyFrameId? frame) => frame is { } id &&
        SporeSpawnCollisionDefinitions.FrameComponents.ContainsKey(id);

    /// <summary>
    /// A null frame gives an empty span, and a known frame gives its components. A frame with no
    /// entry throws InvalidDataException, so IsFrame can test membership first.
    /// </summary>
    internal static ReadOnlySpan<EnemyCollisionComponent> ComponentsAt(EnemyFrameId? frame)
    {
        return frame is { } id
            ? SporeSpawnCollisionDefinitions.FrameComponents.TryGetValue(id, out EnemyCollisionComponent[]? components)
                ? components
                : throw new InvalidDataException($"Spore Spawn frame {frame} has no collision identity.")
            : [];
    }
}
