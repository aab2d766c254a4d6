/*
 * Resolves the collision components for a Phantoon frame. No frame yields none, the body frame
 * picks its set by hit area, listed part frames yield none, and any other frame throws.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal static partial class PhantoonCollision
{
    internal static ImmutableArray<EnemyCollisionComponent> ComponentsAt(EnemyFrameId? frame, PhantoonBodyHitArea bodyHitArea)
    {
        if (frame is null)
            return ImmutableArray<EnemyCollisionComponent>.Empty;
        EnemyFrameId value = frame.GetValueOrDefault();
        // Only the body frame varies by hit area. A hit area missing from HitAreaComponents makes
        // the indexer throw KeyNotFoundException.
        if (value == EnemyFrameId.PhantoonBody)
            return PhantoonCollisionDefinitions.HitAreaComponents[bodyHitArea];
        if (!PhantoonCollisionDefinitions.PartsWithoutHitboxes.Contains(value))
            throw new InvalidDataException($"Phantoon frame {frame} has no hitbox identity.");
        return PhantoonCollisionDefinitions.NoComponents;
    }
}
