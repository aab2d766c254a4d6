/*
 * Decides how the Bomb Torizo and Golden Torizo react to bombs, shots and Samus's touch, and which
 * look each shows while hurt. Bomb and touch damage goes through the shared EnemyCollision, and a
 * hit that leaves zero health calls BeginTorizoDeath. Shot reactions pair a before-impact stage
 * with a lethal-shot callback owned by the entity. Every path reads or writes the same
 * TorizoEnemyState flags: AnimationLocked and the running hurt flash block damage, Stunned and
 * CaughtSuperMissile record the Golden Torizo's responses, and DeathStarted guards the one-time
 * death setup.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

internal sealed partial class TorizoCombat(EnemyCollision collision, TorizoBody body) : IStateGraphNode
{
    /// <summary>
    /// Applies bomb damage and resolves ordinary touch; this class then checks health itself to
    /// start the Torizo's own death.
    /// </summary>
    private readonly EnemyCollision _collision = collision;
    private readonly TorizoBody _body = body;

    /// <summary>
    /// The stand/sit hitbox never takes bomb damage here. Any other hitbox is damaged only when the
    /// Torizo is neither flashing from a hit nor locked in an animation.
    /// </summary>
    internal void ReactToBombTorizoBomb(EnemyBombContext c, TorizoEnemyState state)
    {
        RoomEnemyPlace place = c.Enemy;
        if (c.SelectedShot == TorizoReactions.StandUpSitDownShot)
        {
            return;
        }
        if (place.HurtFlash.IsRunning || state.AnimationLocked)
        {
            return; // recoil, or inside a transition: no damage
        }
        this.DamageByNormalBomb(c.Occupant, state, c.PlacedBomb);
    }

    /// <summary>
    /// The Golden Torizo differs from the Bomb Torizo on its other hitboxes. Only the hurt flash
    /// blocks damage there, so a bomb during a locked animation still damages it, but only an
    /// unlocked Torizo is also marked Stunned.
    /// </summary>
    internal void ReactToGoldenTorizoBomb(EnemyBombContext c, TorizoEnemyState state)
    {
        RoomEnemyPlace place = c.Enemy;
        if (c.SelectedShot == TorizoReactions.StandUpSitDownShot)
        {
            if (place.HurtFlash.IsRunning || state.AnimationLocked)
            {
                return;
            }
            this.DamageByNormalBomb(c.Occupant, state, c.PlacedBomb);
            return;
        }
        if (place.HurtFlash.IsRunning)
        {
            return;
        }
        if (!state.AnimationLocked)
        {
            state.Stunned = true;
        }
        this.DamageByNormalBomb(c.Occupant, state, c.PlacedBomb);
    }

    private void DamageByNormalBomb(RoomEnemyOccupant torizo, TorizoEnemyState state, SamusBombOccupant bomb)
    {
        // Health is checked after damage is applied, so the bomb that brings health to zero starts
        // the death.
        this._collision.ApplyNormalBombDamage(torizo, bomb);
        if (torizo.Place.Health == 0)
        {
            BeginTorizoDeath(torizo.Place, state);
        }
    }

    private static void ShowGoldenTorizoHealthShade(RoomEnemyPlace torizo, TorizoEnemyState state, int health)
    {
        // Health is checked to be non-negative before it is mapped to a GoldenTorizoHealthBand, so
        // the colour follows the remaining health.
        TorizoBody.ShowLook(torizo, state, TorizoLook.GoldenHealth(
            GoldenTorizoHealthBand.Of(Ensure.AtLeastZero(health, nameof(health)))));
    }

    internal void ApplyBombTorizoHurt(RoomEnemyOccupant occupant, RoomEnemyPlace torizo,
        TorizoEnemyState torizoEnemyState)
    {
        // The Bomb Torizo's hurt look outside the white phase is always the Normal look.
        this.ApplyHurt(occupant, torizo, torizoEnemyState, state =>
            TorizoBody.ShowLook(torizo, state,
                new TorizoLook(TorizoLookKind.Normal)));
    }

    internal void ApplyGoldenTorizoHurt(RoomEnemyOccupant occupant, RoomEnemyPlace torizo,
        TorizoEnemyState torizoEnemyState)
    {
        this.ApplyHurt(occupant, torizo, torizoEnemyState, state =>
            ShowGoldenTorizoHealthShade(torizo, state, torizo.Health));
    }

    private void ApplyHurt(RoomEnemyOccupant occupant, RoomEnemyPlace torizo,
        TorizoEnemyState state, Action<TorizoEnemyState> unflashed)
    {
        // Drool is considered on every hurt update, before the look is chosen.
        this._body.MaybeSpawnLowHealthDrool(occupant, torizo, state);
        // White is shown only in the second half of the HurtWhiteShown cadence, judged by the
        // flash's remaining updates. Otherwise the species look from the callback is shown.
        if (!TorizoCadenceDefinitions.HurtWhiteShown.IsInSecondHalfAt(torizo.HurtFlash.UpdatesLeft))
        {
            unflashed(state);
            return;
        }
        TorizoBody.ShowLook(torizo, state, new TorizoLook(TorizoLookKind.White));
    }

    // Called from whichever hit brought it to zero; idempotent, so it can be called from more than
    // one site safely. The dying torizo no longer hurts Samus when she walks into it.
    internal static void BeginTorizoDeath(RoomEnemyPlace torizo, TorizoEnemyState state)
    {
        // Repeat calls return here, so the Idle phase, Dying animation and breakage are set only
        // once.
        if (state.DeathStarted)
        {
            return;
        }
        state.DeathStarted = true;
        // Idle is set before the Dying animation starts, so no earlier phase carries on during the
        // death.
        state.Phase = TorizoPhase.Idle;
        TorizoBody.StartTorizoBodyAnimation(torizo, state, TorizoAnimations.Start(TorizoAnimation.Dying));
        state.Breakage = TorizoBreakage.GutAndFaceBlownUp;
        torizo.Contact = torizo.Contact.With(EnemyContact.IgnoresSamus);
    }

    // a Torizo's shot reaction: it resolves the shot before impact and begins dying on a lethal shot
    internal static EnemyShotReaction BombTorizoShotReaction(BombTorizoEntity torizo)
    {
        return ShotReaction(
            new EnemyShotStage(Ensure.NotNull(torizo, nameof(torizo)).ResolveShotBeforeImpact),
            torizo.BeginDeathOnLethalShot);
    }

    internal static EnemyShotReaction GoldenTorizoShotReaction(GoldenTorizoEntity torizo)
    {
        return ShotReaction(
            new EnemyShotStage(Ensure.NotNull(torizo, nameof(torizo)).ResolveShotBeforeImpact),
            torizo.BeginDeathOnLethalShot);
    }

    private static EnemyShotReaction ShotReaction(EnemyShotStage beforeImpact,
        Action<EnemyShotHitContext> afterCommon)
    {
        // Lethal is SpeciesOwned, so a killing shot is handled by AfterCommon, which calls the
        // entity's BeginDeathOnLethalShot.
        return new()
        {
            BeforeImpact = beforeImpact,
            Lethal = EnemyShotLethal.SpeciesOwned,
            // Torizo shows no hit burst
            ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
            AfterCommon = afterCommon,
        };
    }

    internal void ReactToTorizoTouch(EnemyTouchContext context, TorizoEnemyState torizoEnemyState)
    {
        // Torizo's own touch: skip the shared death animation, begin its own death at zero health
        this._collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Skip);
        // Health is read after the touch is resolved, so a touch that drops it to zero starts the
        // Torizo's death.
        if (context.Place.Health == 0)
        {
            BeginTorizoDeath(context.Place, torizoEnemyState);
        }
    }

    internal static bool ResolveBombTorizoShotBeforeImpact(
        in EnemyShotContext c,
        TorizoEnemyState torizoState)
    {
        RoomEnemyPlace torizo = c.Enemy;
        // a stand/sit shot, a recoil or a running transition: the shot touches it without impact
        if (c.HitboxShot == TorizoReactions.StandUpSitDownShot || torizo.HurtFlash.IsRunning
            || torizoState.AnimationLocked)
        {
            c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
            return true;
        }
        return false;
    }

    internal static bool ResolveGoldenTorizoShotBeforeImpact(
        in EnemyShotContext c,
        TorizoEnemyState torizoState)
    {
        RoomEnemyPlace torizo = c.Enemy;
        // A stand/sit shot is blocked only while the Torizo is flashing or locked; otherwise it
        // falls through to the checks below.
        if (c.HitboxShot == TorizoReactions.StandUpSitDownShot)
        {
            if (torizo.HurtFlash.IsRunning || torizoState.AnimationLocked)
            {
                c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
                return true;
            }
        }
        if (torizo.HurtFlash.IsRunning)
        {
            c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
            return true;
        }
        // A Torizo that already caught a super missile is stunned by a later shot on this hitbox.
        // It returns false, and the block below is skipped because CaughtSuperMissile is set.
        if (c.HitboxShot == TorizoReactions.Shot
            && !torizoState.AnimationLocked && torizoState.CaughtSuperMissile)
        {
            torizoState.Stunned = true;
        }
        if (c.HitboxShot == TorizoReactions.Shot
            && !torizoState.AnimationLocked && !torizoState.CaughtSuperMissile)
        {
            // A missile is deflected: it touches without impact, flies on, and the Torizo turns
            // with a knockback animation chosen by its facing.
            if (c.Family == SamusProjectileFamily.Missile)
            {
                c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
                c.Shot.FlyOn();
                torizoState.Phase = TorizoPhase.Idle;
                TorizoBody.StartTorizoBodyAnimation(torizo, torizoState, TorizoAnimations.Start(
                    TorizoFacing.FacesRight(torizoState) ? TorizoAnimation.TurnKnockbackFromRightStunnedMissile
                        : TorizoAnimation.TurnKnockbackFromLeftStunnedMissile));
                return true;
            }
            if (c.Family == SamusProjectileFamily.SuperMissile)
            {
                // Example: facing right toward Samus in a far-foot-lead posture, a super missile
                // is caught and spent, and BellyCaughtRightLeadStanding starts. If the Torizo is
                // not facing Samus, nothing happens here and the shot impacts.
                if (TorizoFacing.FacesSamus(torizo, torizoState, c.Samus))
                {
                    c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
                    torizoState.CaughtSuperMissile = true;
                    torizoState.Phase = TorizoPhase.Idle;
                    c.Shot.Spend();
                    TorizoBody.StartTorizoBodyAnimation(torizo, torizoState, TorizoAnimations.Start(TorizoFacing.Posture(torizoState).LeadsWithFarFoot
                        ? TorizoFacing.FacesRight(torizoState)
                            ? TorizoAnimation.BellyCaughtRightLeadStanding
                            : TorizoAnimation.BellyCaughtLeftLeadStanding
                        : TorizoFacing.FacesRight(torizoState)
                            ? TorizoAnimation.BellyCaughtRight
                            : TorizoAnimation.BellyCaughtLeft));
                    return true;
                }
            }
            else
            {
                // Any other projectile family stuns the Torizo and still impacts, because the
                // method returns false.
                torizoState.Stunned = true;
            }
        }
        return false;
    }

    // Torizo's overlap test over its hitbox table: the first rectangle the probe overlaps reports
    // its shot or touch reaction, by the probe's contact kind.
    internal static EnemyHitboxContact FindTorizoHitboxReaction(
        RoomEnemyPlace enemy,
        EnemyHitboxProbe probe)
    {
        Position16<RoomPixels> position = enemy.Position.Whole;
        // With no current frame the list is empty and the result is Missed. Otherwise rectangles
        // are tested in table order, offset from the enemy's whole-pixel position, and the first
        // overlap wins.
        IReadOnlyList<EnemyCollisionHitbox> hitboxes = enemy.Frame is {} artwork
            ? TorizoCollision.HitboxesAt(artwork).Rectangles
            : [];
        for (int index = 0; index < hitboxes.Count; index++)
        {
            EnemyCollisionHitbox hitbox = hitboxes[index];
            if (probe.Overlaps(position.X + hitbox.Left, position.Y + hitbox.Top,
                position.X + hitbox.Right, position.Y + hitbox.Bottom))
            {
                return EnemyHitboxContact.Struck(probe.Contact == HitboxContactKind.Shot
                    ? hitbox.Shot : hitbox.Touch);
            }
        }
        return EnemyHitboxContact.Missed;
    }
}
