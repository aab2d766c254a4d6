/*
 * Finds the enemy the grapple beam endpoint touches and drives that enemy's response for as long
 * as it stays grappled. ResolveGrappleEndpoint sets the hit enemy's AI state to Grappled and hands
 * the beam the species' beam reaction, position and damage. On later frames the enemy's AI calls
 * RunCommonGrappleAi, which looks up the species' reaction in a lazily built table. Each handler
 * sets the AI state to None or Frozen.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Grapple;

// Observable grapple-beam target detection and the cross-species response to a
// grapple attach result.
internal sealed partial class GrappleBehavior : IGrappleTargets
{
    readonly IEnemyLifecycle _lifecycle;
    readonly EnemyDeathsAndDrops _deathsAndDrops;
    /// <summary>
    /// Left null until the GrappleReactions property first builds it; later calls reuse the same
    /// table.
    /// </summary>
    IdentityTable<GrappleEnemyReaction, Func<RoomEnemyOccupant, RoomEnemyPlace, IEnemyAiFrame, bool>>? grappleReactions;

    internal GrappleBehavior(IEnemyLifecycle lifecycle, EnemyDeathsAndDrops deathsAndDrops)
    {
        _lifecycle = lifecycle;
        _deathsAndDrops = deathsAndDrops;
    }

    // The grapple beam calls this directly and runs its own reaction to the
    // returned collision. The first non-invincible interactive enemy whose radius,
    // widened by 8 pixels, holds the endpoint becomes grappled.
    public GrappleEnemyCollision? ResolveGrappleEndpoint(Position16<RoomPixels> endpoint)
    {
        foreach (RoomEnemyOccupant grappleCandidate in _lifecycle.InteractiveEnemies)
        {
            RoomEnemyPlace enemy = grappleCandidate.Place;
            if (enemy.Invincibility.IsRunning) continue;
            int deltaX = DistanceAcrossRoomEdge.Between(enemy.Position.X.Whole, endpoint.X);
            int deltaY = DistanceAcrossRoomEdge.Between(enemy.Position.Y.Whole, endpoint.Y);
            // With Radius.X of 16, a deltaX of 23 passes and 24 skips the enemy; both axes must
            // pass.
            if (deltaX >= enemy.Radius.X + 8 || deltaY >= enemy.Radius.Y + 8) continue;
            // Only the first qualifying enemy in InteractiveEnemies order is marked. Later
            // candidates are never tested.
            enemy.AiStates = EnemyAiStates.Grappled;
            return new GrappleEnemyCollision(grappleCandidate.Definition.GrappleResponse.BeamReaction,
                enemy.Position.Whole, grappleCandidate.Definition.Damage);
        }
        // Null when no enemy qualifies, including when the interactive list is empty.
        return null;
    }

    IdentityTable<GrappleEnemyReaction, Func<RoomEnemyOccupant, RoomEnemyPlace, IEnemyAiFrame, bool>> GrappleReactions =>
        grappleReactions ??= new IdentityTable<GrappleEnemyReaction, Func<RoomEnemyOccupant, RoomEnemyPlace, IEnemyAiFrame, bool>>(
            new Dictionary<GrappleEnemyReaction, Func<RoomEnemyOccupant, RoomEnemyPlace, IEnemyAiFrame, bool>>
            {
                [GrappleEnemyReaction.None] = (_, enemy, frame) =>
                {
                    // Releases the enemy fully by ending its invincibility, freeze and shake
                    // timers.
                    enemy.AiStates = EnemyAiStates.None;
                    enemy.Invincibility.End();
                    enemy.Freeze.End();
                    enemy.Shake.End();
                    return true;
                },
                [GrappleEnemyReaction.Attach] = (_, enemy, frame) =>
                {
                    // A frozen enemy stays frozen and gets no hurt flash. An unfrozen one flashes
                    // for its own HurtFlashFrames.
                    if (enemy.Freeze.IsRunning)
                    {
                        enemy.AiStates = EnemyAiStates.Frozen;
                    }
                    else
                    {
                        enemy.HurtFlash.Restart(enemy.HurtFlashFrames);
                        enemy.AiStates = EnemyAiStates.None;
                    }
                    return true;
                },
                [GrappleEnemyReaction.Kill] = (grappled, enemy, frame) =>
                {
                    // The small explosion is fixed here. The frame's Samus is passed through to
                    // the death routine.
                    _deathsAndDrops.StartGenericEnemyDeath(grappled, EnemyDeathExplosion.Small, frame.Samus);
                    enemy.AiStates = EnemyAiStates.None;
                    return true;
                },
                [GrappleEnemyReaction.Cancel] = (_, enemy, frame) =>
                {
                    // Cancel and HurtSamus only freeze the enemy here. Anything done to Samus
                    // comes from the collision result the beam already received.
                    enemy.AiStates = EnemyAiStates.Frozen;
                    return true;
                },
                [GrappleEnemyReaction.HurtSamus] = (_, enemy, frame) =>
                {
                    enemy.AiStates = EnemyAiStates.Frozen;
                    return true;
                },
                [GrappleEnemyReaction.AttachWithoutInvincibility] = (_, enemy, frame) =>
                {
                    if (enemy.Freeze.IsRunning)
                    {
                        enemy.AiStates = EnemyAiStates.Frozen;
                        return true;
                    }

                    // An unfrozen enemy still runs its normal main AI this frame before its state
                    // is cleared, so it keeps acting while grappled.
                    _lifecycle.RunMainAi(enemy, frame);
                    enemy.AiStates = EnemyAiStates.None;
                    return true;
                },
                [GrappleEnemyReaction.AttachAndParalyze] = (_, enemy, frame) =>
                {
                    // Unlike Attach, the flash restarts even when the enemy is frozen.
                    enemy.HurtFlash.Restart(enemy.HurtFlashFrames);
                    enemy.AiStates = EnemyAiStates.None;
                    return true;
                },
            });

    // The grappled enemy's main AI yields this frame to its grapple reaction.
    // Returns false when the enemy is not currently grappled or has no grapple
    // reaction, so the caller's own AI runs as normal.
    internal bool RunCommonGrappleAi(RoomEnemyOccupant grappled, IEnemyAiFrame frame)
    {
        RoomEnemyPlace place = Ensure.NotNull(grappled, nameof(grappled)).Place;
        // Enemies outside the grappled state fall through to their own AI.
        if (!place.IsGrappled) return false;
        if (grappled.Definition.GrappleResponse is not EnemyGrappleResponse.Reacting reacting) return false;
        // Every handler returns true, so a grappled enemy with a reaction skips the caller's own
        // AI for this frame.
        return GrappleReactions[reacting.Reaction](grappled, place, frame);
    }
}
