/*
 * Looks up collision components for Crocomire's corpse frames in the definitions table; a null
 * frame yields no components.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Crocomire;

[StateGraph]
internal static partial class CrocomireCorpseCollision
{
    internal static bool HasFrame(EnemyFrameId? frame) => frame is { } id && CrocomireCorpseCollisionDefinitions.Frames.ContainsKey(id);

    /// <summary>
    /// A non-null frame missing from the table throws instead of returning empty, so every frame
    /// used must have an entry.
    /// </summary>
    internal static ReadOnlySpan<EnemyCollisionComponent> ComponentsAt(EnemyFrameId? frame) =>
        frame is { } id
            ? CrocomireCorpseCollisionDefinitions.Frames.TryGetValue(id, out var components)
                ? components
                : throw new InvalidDataException($"Unknown Crocomire corpse frame {frame}.")
            : [];
}
