/*
 * Lists, for each of the five foot pictures, where its two collision components sit relative to
 * the picture, and the one hitbox they all share.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

using System.Collections.Immutable;
using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

internal static partial class KraidFootCollisionDefinitions
{
    internal static readonly Dictionary<EnemyFrameId, Offset16<RoomPixels>[]> ComponentOffsets = new()
    {
        [EnemyFrameId.KraidFootPlanted] = [new(8, 40), new(0, 0)],
        [EnemyFrameId.KraidFootLifting] = [new(-2, 35), new(5, -15)],
        [EnemyFrameId.KraidFootRaised] = [new(-12, 29), new(12, -26)],
        [EnemyFrameId.KraidFootSwinging] = [new(-14, 28), new(26, -23)],
        [EnemyFrameId.KraidFootReaching] = [new(-24, 40), new(16, -10)]
    };

    /// <summary>
    /// Every component of every picture uses this single hitbox, so components differ only by
    /// offset; it reacts with Kraid's body touch and otherwise ignores.
    /// </summary>
    internal static ImmutableArray<EnemyCollisionHitbox> SharedHitboxes { get; } = ImmutableCollectionsMarshal.AsImmutableArray([
        new EnemyCollisionHitbox(-6, -6, 6, 6, KraidReactions.BodyTouch, EnemyReaction.Ignore)
        ]);
};
