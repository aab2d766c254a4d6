/*
 * Resolves collisions for the Kraid boss fight: Samus's shots and bombs against the arm, foot,
 * mouth and body, and Samus touching the arm or body. Arm and foot shot reactions touch the enemy
 * without an impact, and arm hits also spawn a dust or explosion with a dud sound. Mouth and body
 * passes each walk a list of held projectiles, test them against bounds placed from the current
 * head animation frame, and narrow those bounds after each hit so later projectiles in the same
 * pass see the change. Mouth hits take damage from a per-family strike table and can start the
 * death sequence, while body hits only advance the fight toward eye glow. Foot and arm hitbox
 * lookups walk per-pose collision components and throw when a pose or frame has none.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Bosses.Kraid.KraidBehavior;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidCombat
{
    /// <summary>
    /// Room services: projectiles spawn dust or explosions, audio queues dud sounds, effect actors
    /// place dud-shot sprites, and collision resolves ordinary touches.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    private readonly RoomEffectActors _effectActors;
    private readonly EnemyCollision _collision;

    internal KraidCombat(
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio,
        RoomEffectActors effectActors,
        EnemyCollision collision)
    {
        _projectiles = projectiles;
        _audio = audio;
        _effectActors = effectActors;
        _collision = collision;
    }

    /// <summary>
    /// Static and shared because the foot reaction uses no instance services; only the
    /// after-super-missile-quake hook is set.
    /// </summary>
    internal static EnemyShotReaction FootShotReaction { get; } = new()
    {
        AfterSuperMissileQuake = ReactToFootShot
    };

    internal void ReactToArmBomb(EnemyBombContext c)
    {
        // A bomb that selected any other reaction does nothing here; the explosion is placed at
        // the bomb's whole-pixel position.
        if (c.SelectedShot == KraidReactions.ArmShot)
        {
            SpawnKraidArmShotExplosion(c.PlacedBomb.Type, c.Bomb.Position.Whole);
        }
    }

    /// <summary>
    /// Built lazily on first read and kept in the backing field, because its hook is an instance
    /// method that needs this object's projectile and audio services.
    /// </summary>
    internal EnemyShotReaction ArmShotReaction => field ??= new()
    {
        AfterSuperMissileQuake = ReactToArmShot
    };

    /// <summary>
    /// The shot always touches the enemy without an impact, but only the arm-shot hitbox also
    /// spawns the explosion and sound; the method returns true in every case.
    /// </summary>
    private bool ReactToArmShot(in EnemyShotContext c)
    {
        c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(
            c.Shot,
            c.MarksCollision);
        if (c.HitboxShot == KraidReactions.ArmShot)
        {
            SpawnKraidArmShotExplosion(c.ProjectileType, c.Projectile.Position.Whole);
        }
        return true;
    }

    private static bool ReactToFootShot(in EnemyShotContext c)
    {
        c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
        return true;
    }

    internal void ReactToArmTouch(EnemyTouchContext context, KraidEnemyState state)
    {
        // Only the whole-pixel part of the extra displacement is replaced with the push-back
        // offset.
        context.Samus.Kinematics.ExtraDisplacement =
            context.Samus.Kinematics.ExtraDisplacement.WithWhole(KraidContactDefinitions.PushBack);
        // Touching an inactive/moving lint still selects the held horizontal lint rather than
        // retracting it to vertical.
        state.BottomLintState.Phase = KraidLintPhase.Fire;
        // Touch damage goes through the shared path with the death animation skipped, unlike body
        // contact, which plays it.
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Skip);
    }

    private void SpawnKraidArmShotExplosion(
        SamusProjectileType projectileType,
        Position16<RoomPixels> position)
    {
        // Super missiles, power bombs and beam explosions use animation 9; every other family uses
        // 4.
        var explosion = projectileType.Family switch
        {
            SamusProjectileFamily.SuperMissile or
            SamusProjectileFamily.PowerBomb or
            SamusProjectileFamily.BeamExplosion =>
                (DustExplosionAnimation)9,
            _ => (DustExplosionAnimation)4
        };
        _projectiles.SpawnDustOrExplosion(position, explosion);
        // Queued at normal priority, whereas a dud against the mouth queues the same sound at low
        // priority.
        _audio.QueueEnemySound(SamusSound.DudShot, SoundRequestPriority.Normal);
    }

    internal void ResolveKraidMouthProjectileHits(
        RoomEnemyOccupant kraid,
        KraidEnemyState state,
        IReadOnlyList<KraidPassProjectile> tested)
    {
        RoomEnemyPlace boss = Ensure.NotNull(kraid, nameof(kraid)).Place;
        // Shots only count while Kraid is risen and its current run lets shots collide; otherwise
        // nothing is tested or marked.
        if (state.BodyState.Run is not KraidStageRun.Risen active || !active.ShotsCollide)
        {
            return;
        }
        int hits = 0;
        // An empty list skips the animation lookup, and a frame with no inner mouth also yields
        // null, so no projectile is tested.
        KraidMouthHitbox? mouthShape = tested.Count == 0
            ? null
            : KraidHeadAnimations.InnerMouthAt(active.Head.Playback);
        if (mouthShape is KraidMouthHitbox shape)
        {
            KraidPassBounds bounds = PlaceKraidPassBounds(boss, shape);
            foreach (KraidPassProjectile pass in tested)
            {
                if (pass.Held is not KraidHeldPassProjectile projectile)
                {
                    continue;
                }
                KraidCollisionShot candidate = projectile.Shot;
                SamusProjectileType type = candidate.Type;
                if (!OverlapsKraidMouth(bounds, candidate))
                {
                    continue;
                }
                // Uncharged beams are skipped before the strike table, so they are neither marked
                // nor counted and are never duds.
                if (type.Family == SamusProjectileFamily.Beam && !type.IsChargedBeam)
                {
                    continue; // a live regular-beam touch projectile can still pass
                }
                // The table is looked up by projectile family; a null strike means zero damage and
                // takes the dud path below.
                KraidMouthStrike? strike = MouthStrikes[type.Family](kraid, candidate);
                if (strike is KraidMouthStrike hit)
                {
                    int damage = hit.Damage;
                    // Narrowing the bounds here means the next projectiles in this loop are tested
                    // against the reduced mouth area.
                    bounds.LeaveAfterMouthHit(KraidMouthHitReach.HighestReachingRow(hit.Hit));
                    // Health clamps at zero: with 100 health, 300 damage gives 0, and 100 damage
                    // against 300 health leaves 200.
                    boss.Health = damage >= boss.Health ? 0 : boss.Health - damage;
                    // The flash restarts eight beyond the boss's usual hurt-flash length.
                    boss.HurtFlash.Restart(boss.HurtFlashFrames + 8);
                    boss.MarkHurt();
                    if (type.HasAnyBeam(SamusBeamFlags.Plasma))
                    {
                        boss.Invincibility.Restart(16);
                    }
                }
                else
                {
                    RoomEffectActor dud = _effectActors.SpawnRoomEffectActor(
                        candidate.Position, RoomEffectActorKind.DudShot,
                        SpriteGraphics.SharedStandard);
                    bounds.LeaveAfterDud(_effectActors.PlaceOf(dud), candidate.Position);
                    _audio.QueueEnemySound(SamusSound.DudShot, SoundRequestPriority.Low);
                }
                // Strikes and duds alike mark the projectile as collided and count as hits.
                projectile.MarkCollision();
                hits++;
            }
        }
        if (hits != 0)
        {
            // Any hit, including a dud, flashes and reopens the mouth; death is checked once,
            // after all projectiles, and only while the body still fights.
            state.StartHurtFlash();
            state.MarkMouthReopen();
            if (boss.Health < 1 && state.BodyState.Fights)
            {
                BeginKraidDeath(state, active.Head);
            }
        }
    }

    internal void ResolveKraidBodyProjectileHits(
        RoomEnemyPlace body,
        KraidEnemyState state,
        IReadOnlyList<KraidPassProjectile> tested)
    {
        // Same gate as the mouth pass: the body only reacts while risen with colliding shots.
        if (state.BodyState.Run is not KraidStageRun.Risen active || !active.ShotsCollide)
        {
            return;
        }
        bool chargedBeam = false;
        int hits = 0;
        if (tested.Count != 0)
        {
            // The body uses the outer mouth shape, which is never null, unlike the inner shape
            // used for mouth hits.
            KraidMouthHitbox outer = KraidHeadAnimations.OuterMouthAt(active.Head.Playback);
            KraidPassBounds bounds = PlaceKraidPassBounds(body, outer);
            foreach (KraidPassProjectile pass in tested)
            {
                if (pass.Held is not KraidHeldPassProjectile projectile)
                {
                    continue;
                }
                KraidCollisionShot candidate = projectile.Shot;
                // Bounds are passed by reference because a shot below the bounds rewrites them for
                // the rest of this loop.
                if (!OverlapsKraidBody(ref bounds, body, candidate))
                {
                    continue;
                }
                // Body hits never deal damage; each one only spawns the explosion and dud sound at
                // the shot.
                SpawnKraidArmShotExplosion(candidate.Type, candidate.Position);
                bounds.LeaveAfterBodyHit(candidate.Position);
                projectile.MarkCollision();
                chargedBeam |= candidate.Type.IsChargedBeam;
                hits++;
            }
        }
        // Hits outside the Fight phase are still consumed, but only the Fight phase advances to
        // eye glow, and a charged beam among the hits also arms a mouth reopen.
        if (hits != 0 && active is KraidStageRun.Fighting { Phase: KraidFightPhase.Fight } fight)
        {
            fight.Phase = KraidFightPhase.InitializeEyeGlow;
            if (chargedBeam)
            {
                state.ArmMouthReopens();
            }
        }
    }

    /// <summary>
    /// Resolves the animation hitbox to collision edges, then places them with the overload below.
    /// </summary>
    internal static KraidPassBounds PlaceKraidPassBounds(
        RoomEnemyPlace body,
        KraidMouthHitbox shape) =>
        PlaceKraidPassBounds(body, KraidMouthHitboxes.ResolveCollision(shape));

    /// <summary>
    /// Edges are offsets from the body's whole-pixel position: a body at (200, 100) with left -40,
    /// top -20 and bottom 30 gives left 160, top 80 and bottom 130; no right edge is placed.
    /// </summary>
    internal static KraidPassBounds PlaceKraidPassBounds(
        RoomEnemyPlace body,
        KraidMouthCollisionEdges shape) =>
        KraidPassBounds.Placed(
            left: body.Position.X.Whole + shape.Left,
            top: body.Position.Y.Whole + shape.Top,
            bottom: body.Position.Y.Whole + shape.Bottom);

    private readonly record struct KraidMouthStrike(int Damage, KraidMouthHitReach.DamagingHit Hit)
    {
        /// <summary>
        /// Zero damage from the vulnerability gives null, so a weapon Kraid is immune to turns into
        /// a dud.
        /// </summary>
        internal static KraidMouthStrike? Of(
            EnemyWeaponVulnerability vulnerability,
            KraidCollisionShot shot,
            KraidMouthHitReach.DamagingHit hit)
        {
            int damage = vulnerability.DamageFrom(shot.Damage);
            return damage == 0 ? null : new KraidMouthStrike(damage, hit);
        }
    }

    /// <summary>
    /// Built lazily once. Beams read the charged-beam vulnerability because uncharged beams are
    /// filtered out before lookup, and bombs split into placed or spread reach by whether the bomb
    /// was placed.
    /// </summary>
    private static IdentityTable<SamusProjectileFamily, Func<RoomEnemyOccupant, KraidCollisionShot,
        KraidMouthStrike?>> MouthStrikes =>
        field ??= new IdentityTable<SamusProjectileFamily,
            Func<RoomEnemyOccupant, KraidCollisionShot, KraidMouthStrike?>>(
                new Dictionary<SamusProjectileFamily,
                    Func<RoomEnemyOccupant, KraidCollisionShot, KraidMouthStrike?>>
                {
                    [SamusProjectileFamily.Beam] = (kraid, shot) =>
                        KraidMouthStrike.Of(
                            EnemyVulnerabilities.Of(kraid.Definition).ChargedBeam,
                            shot,
                            KraidMouthHitReach.DamagingHit.ChargedBeam),
                    [SamusProjectileFamily.Missile] = (kraid, shot) =>
                        KraidMouthStrike.Of(
                            EnemyCollision.ReadProjectileVulnerability(kraid, shot.Type),
                            shot,
                            KraidMouthHitReach.DamagingHit.Missile),
                    [SamusProjectileFamily.SuperMissile] = (kraid, shot) =>
                        KraidMouthStrike.Of(
                            EnemyCollision.ReadProjectileVulnerability(kraid, shot.Type),
                            shot,
                            KraidMouthHitReach.DamagingHit.SuperMissile),
                    [SamusProjectileFamily.Bomb] = (kraid, shot) =>
                        KraidMouthStrike.Of(
                            EnemyCollision.ReadProjectileVulnerability(kraid, shot.Type),
                            shot,
                            shot.IsPlacedBomb
                                ? KraidMouthHitReach.DamagingHit.PlacedBomb
                                : KraidMouthHitReach.DamagingHit.SpreadBomb),
                    [SamusProjectileFamily.PowerBomb] = (kraid, shot) =>
                        KraidMouthStrike.Of(
                            EnemyCollision.ReadProjectileVulnerability(kraid, shot.Type),
                            shot,
                            KraidMouthHitReach.DamagingHit.PlacedPowerBomb),
                    // Explosions are intentionally not part of the mouth vulnerability matrix.
                    [SamusProjectileFamily.BeamExplosion] = static (_, _) => null,
                    [SamusProjectileFamily.MissileExplosion] = static (_, _) => null
                });

    internal static bool OverlapsKraidBody(
        ref KraidPassBounds bounds,
        RoomEnemyPlace body,
        KraidCollisionShot shot)
    {
        // When the shot's top is above the bounds' bottom, the test uses the shot's bottom and
        // right edges against the bounds' top and left.
        if (bounds.IsAboveBottom(shot.Position.Y - shot.Radius.Y))
        {
            return bounds.ReachesTopAndLeft(
                shot.Position.Y + shot.Radius.Y,
                shot.Position.X + shot.Radius.X);
        }

        // Otherwise the shot's right edge is stored in the caller's bounds, and the body contour's
        // left edge at the shot's row is compared with Bounds.Bottom: a body at X 100 with contour
        // edge 20 gives 120, which must be less than Bottom.
        bounds.LeaveRightEdgeAsBottom(shot.Position.X + shot.Radius.X);
        int bodyRow = shot.Position.Y - body.Position.Y.Whole;
        return body.Position.X.Whole + KraidBodyContour.LeftEdge(bodyRow) <
            bounds.Bottom;
    }

    /// <summary>
    /// Only the shot's top, bottom and right edges are tested; its left edge plays no part.
    /// </summary>
    internal static bool OverlapsKraidMouth(
        KraidPassBounds bounds,
        KraidCollisionShot shot) =>
        bounds.Overlaps(
            shotTop: shot.Position.Y - shot.Radius.Y,
            shotBottom: shot.Position.Y + shot.Radius.Y,
            shotRight: shot.Position.X + shot.Radius.X);


    private static void BeginKraidDeath(KraidEnemyState state, KraidRisenHead head)
    {
        // The risen head is carried into the dying run so the death sequence keeps the current
        // head state.
        state.BodyState.Run = new KraidStageRun.Dying(KraidDeathPhase.Initialize, head);
        state.ClearMouthReactions();
        // Every part except the nails stops reacting to Samus once death begins.
        foreach (RoomEnemyPlace part in state.Parts.AllButNails)
        {
            part.Contact = part.Contact.With(EnemyContact.IgnoresSamus);
        }
    }

    internal void ResolveKraidBodyContact(
        RoomEnemyOccupant kraid,
        KraidEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew)
    {
        RoomEnemyPlace boss = kraid.Place;
        // Contact only applies while the body fights.
        if (!state.BodyState.Fights)
        {
            return;
        }

        int row = samus.Position.Y.Whole - boss.Position.Y.Whole;
        int bodyLeft = boss.Position.X.Whole + KraidBodyContour.LeftEdge(row);
        // Contact needs the contour's left edge at Samus's row to be left of her right edge: boss
        // X 100 with edge 30 gives 130, and Samus at 125 with radius 8 reaches 133, so she is
        // touching.
        if (bodyLeft >= samus.Position.X.Whole + samus.Kinematics.Radius.X)
        {
            return;
        }

        // She is pushed eight pixels left only when at X 40 or more.
        if (samus.Position.X.Whole >= 40)
        {
            samus.Position -= new Offset16<RoomPixels>(8, 0);
        }
        // The lift of eight pixels uses the whole-pixel position and is clamped at the ejection
        // limit: Y 50 gives 42, which a limit of 60 raises to 60.
        Position16<RoomPixels> target = samus.Position.Whole -
            new Offset16<RoomPixels>(0, 8);
        samus.Position = samus.Position.WithWholeY(target.Y < state.EjectionLimitY
            ? state.EjectionLimitY
            : target.Y);
        samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement.WithWhole(
            KraidContactDefinitions.PushBack);
        // The push applies every time, but damage is only resolved while Samus has no
        // invincibility left.
        if (samus.InvincibilityTimer.IsZero)
        {
            _collision.ResolveOrdinaryTouch(
                kraid,
                samus,
                pseudoScrew,
                TouchDeathAnimation.Play);
        }
    }

    internal static EnemyHitboxContact FindKraidFootHitboxReaction(
        RoomEnemyPlace enemy,
        KraidPartPose? pose,
        EnemyHitboxProbe probe)
    {
        // A pose with no foot components is treated as an uncovered frame and throws.
        if (!KraidFootCollision.TryGetComponents(pose, out ImmutableArray<KraidCollisionComponent> components))
        {
            throw EnemyCollision.UncoveredFrame(enemy);
        }
        return FindComponentReaction(enemy, components, probe);
    }

    private static EnemyHitboxContact FindComponentReaction(
        RoomEnemyPlace enemy,
        IEnumerable<KraidCollisionComponent> components,
        EnemyHitboxProbe probe)
    {
        // Components and their hitboxes are tried in order and the first overlap wins, so earlier
        // entries shadow later ones.
        foreach (KraidCollisionComponent component in components)
        {
            Position16<RoomPixels> origin = enemy.Position.Whole + component.Offset;
            foreach (EnemyCollisionHitbox hitbox in component.Hitboxes)
            {
                if (probe.Overlaps(
                    origin.X + hitbox.Left,
                    origin.Y + hitbox.Top,
                    origin.X + hitbox.Right,
                    origin.Y + hitbox.Bottom))
                {
                    // A shot probe gets the hitbox's shot reaction and any other probe its touch
                    // reaction.
                    return EnemyHitboxContact.Struck(probe.Contact == HitboxContactKind.Shot
                        ? hitbox.Shot
                        : hitbox.Touch);
                }
            }
        }
        return EnemyHitboxContact.Missed;
    }

    /// <summary>
    /// Unlike the foot, arm components are keyed by the enemy's current frame rather than a
    /// separate pose.
    /// </summary>
    internal static EnemyHitboxContact FindKraidArmHitboxReaction(
        RoomEnemyPlace enemy,
        EnemyHitboxProbe probe) =>
        KraidArmCollision.TryGetComponents(enemy.Frame, out ImmutableArray<KraidCollisionComponent> components)
            ? FindComponentReaction(enemy, components, probe)
            : throw EnemyCollision.UncoveredFrame(enemy);
}
