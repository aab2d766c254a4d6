/*
 * Looks up Crocomire's collision components by animation frame, trying the body table first and
 * falling back to the corpse collision when the body table lacks the frame.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using static SuperMetroid.Core.Enemies.EnemyReaction;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal static partial class CrocomireBodyCollision
{
    internal static bool HasFrame(EnemyFrameId? frame) =>
        Frames.Contains(frame) || CrocomireCorpseCollision.HasFrame(frame);

    /// <summary>
    /// If a frame is in both tables, the body components win, and the corpse lookup runs only when
    /// the body table misses.
    /// </summary>
    internal static ReadOnlySpan<EnemyCollisionComponent> ComponentsAt(EnemyFrameId? frame) =>
        Frames.TryGet(frame, out var components) ? components : CrocomireCorpseCollision.ComponentsAt(frame);

    /// <summary>
    /// Built once on first access from the body definitions, but the hitbox sequence passed to
    /// Checked also includes every corpse hitbox.
    /// </summary>
    private static EnemyFrameCollision<EnemyCollisionComponent> Frames { get; } =
        EnemyHitboxReactionCheck.Checked(
            CrocomireBodyCollisionDefinitions.Frames,
            CrocomireBodyCollisionDefinitions.Frames.Values.SelectMany(frame => frame)
                .Concat(CrocomireCorpseCollisionDefinitions.Frames.Values.SelectMany(components => components))
                .SelectMany(component => component.Hitboxes),
            "Crocomire",
            [Ignore, CrocomireReactions.ClawTouch, OrdinaryTouch],
            [OrdinaryShot, CrocomireReactions.AbsorbedShot, CrocomireReactions.DustShot, CrocomireReactions.MouthShot]);
}
