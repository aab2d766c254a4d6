using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Resolves a Space Pirate's hitbox contact exactly as the engine's own routine:
/// the current sprite's <c>[hitbox]</c> is its SINGLE hitbox, and every contact
/// (damage AND reaction alike) comes from it. The legacy "extra worm sprites" are
/// OVERLAY comments, not data; the in-game sprites have no extra hitbox, so they
/// are not represented (`RidleyPlusTools/source/Enemies/space-pirate.asm:25-31`).
/// </summary>
internal static partial class SpacePirateHitboxes
{
    /// <summary>
    /// Built once from every frame's hitboxes, which are checked against the touch reactions and
    /// the shot reactions listed below.
    /// </summary>
    private static EnemyFrameCollision<EnemyCollisionHitbox> Frames { get; } =
        EnemyHitboxReactionCheck.Checked(
            SpacePirateCollisionDefinitions.Frames,
            SpacePirateCollisionDefinitions.Frames.SelectMany((frame) => frame.Value),
            species: "the Space Pirates",
            [EnemyReaction.OrdinaryTouch, SpacePirateReactions.Touch],
            [EnemyReaction.OrdinaryShot, SpacePirateReactions.Shot,
                SpacePirateReactions.GoldNinjaVulnerableHitboxShot,
                SpacePirateReactions.GoldNinjaInvincibleHitboxShot]);

    /// <summary>The contact of the sprite's single hitbox with the probe, with the rule it fires.</summary>
    internal static EnemyHitboxContact Find(RoomEnemyPlace enemy, EnemyHitboxProbe probe)
    {
        // Hitbox edges are offsets from this whole-pixel position.
        Position16<RoomPixels> position = enemy.Position.Whole;

        foreach (EnemyCollisionHitbox hitbox in Frames.Of(enemy.Frame))
        {
            // For example, position X 100 with a hitbox Left of -8 gives a left edge of 92.
            int left = position.X + hitbox.Left;
            int top = position.Y + hitbox.Top;
            int right = position.X + hitbox.Right;
            int bottom = position.Y + hitbox.Bottom;

            // The first overlapping hitbox wins. A shot probe reads the hitbox's shot reaction,
            // and any other contact reads its touch reaction.
            if (probe.Overlaps(left, top, right, bottom))
                return EnemyHitboxContact.Struck(probe.Contact == HitboxContactKind.Shot
                    ? hitbox.Shot : hitbox.Touch);
        }

        // Reached when no hitbox overlaps the probe, including when the frame has no hitboxes.
        return EnemyHitboxContact.Missed;
    }

    /// <summary>Whether the reaction is one the Space Pirate answers for himself.</summary>
    internal static bool OwnsShotReaction(EnemyReaction reaction) => SpacePirateReactions.Own.Contains(reaction);
}
