/*
 * Decides what a Samus shot does when it touches an enemy. TryStartEnemyImpact is the entry point.
 * It ignores shots without an enemy-collision payload and sends self-deleting kinds through
 * TouchEnemyWithoutImpact. It skips spent shots, and otherwise dispatches by projectile family
 * through a table built on first use. ReflectFromEnemy rebuilds a shot that an enemy sends back:
 * its kind, damage, animation, radius and behavior. Kills go through the shared terrain collision,
 * clears through the shared animation, and quakes through the shared earthquakes. Slots are read
 * from the shared shot pool.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

internal sealed partial class ProjectileEnemyImpacts : IStateGraphNode
{
    private readonly ProjectileAnimation _animation;
    private readonly ProjectileEarthquakes _earthquakes;
    private readonly SamusShotPool _pool;
    private readonly ProjectileTerrainCollision _terrainCollision;
    private readonly UnauthoredBeamFiring<SamusBeamCombination> _unauthoredFiring;
    /// <summary>
    /// Stays null until the dispatch property is first read, then holds the family-to-handler table
    /// for the life of this object.
    /// </summary>
    private IdentityTable<SamusProjectileFamily, Func<SamusBombProjectileSystem, bool, SamusProjectileOccupant, bool>>? _enemyImpactByFamily;

    internal ProjectileEnemyImpacts(
        ProjectileAnimation animation,
        ProjectileEarthquakes earthquakes,
        SamusShotPool pool,
        ProjectileTerrainCollision terrainCollision,
        UnauthoredBeamFiring<SamusBeamCombination> unauthoredFiring)
    {
        _animation = animation;
        _earthquakes = earthquakes;
        _pool = pool;
        _terrainCollision = terrainCollision;
        _unauthoredFiring = Ensure.NotNull(unauthoredFiring, nameof(unauthoredFiring));
    }

    /// <summary>
    /// Keeps identity-owned contact cleanup in the projectile system by separating
    /// delayed collision state from the immediate enemy-health mutation.
    /// </summary>
    public void TouchEnemyWithoutImpact(SamusProjectileOccupant held, bool markCollisionState)
    {
        // The projectile value is discarded, so only the null check on held remains.
        _ = Ensure.NotNull(held, nameof(held)).Projectile;
        if (!held.HasEnemyCollisionPayload)
        {
            return;
        }

        // A super missile requests its enemy-hit quake whether or not the shot is spent below.
        if (held.Type.Family == SamusProjectileFamily.SuperMissile)
        {
            _earthquakes.RequestSuperMissileEarthquake(SuperMissileDefinitions.EnemyHitEarthquake);
        }

        // From TryStartEnemyImpact this is false only for a plasma beam that may pass through. If
        // blocksPlasmaBeam is false and HasPlasma is true, the shot keeps flying unspent.
        if (markCollisionState)
        {
            held.Spend();
        }
    }

    public void ReflectFromEnemy(SamusState samus, SamusProjectileOccupant held, ReflectableShotFamily family)
    {
        Ensure.NotNull(samus, nameof(samus));
        var projectile = Ensure.NotNull(held, nameof(held)).Projectile;
        if (!held.HasEnemyCollisionPayload)
        {
            return;
        }

        if (family == ReflectableShotFamily.SuperMissile)
        {
            // A null KindState or an unset link skips the clear. A link to the shot's own place is
            // also skipped, so the reflected shot is never cleared by itself.
            int? previousSlot = held.KindState?.NamedLinkPlace;
            if (previousSlot is { } slot && slot != projectile.Place && _pool.Shots[slot].IsActive)
            {
                _animation.ClearProjectile(_pool.Shots[slot]);
            }
        }

        if (family == ReflectableShotFamily.Beam)
        {
            // Beam velocity is reinitialized from Samus's projectile inheritance before the new
            // kind and animation are chosen.
            BeamFiring.InitializePowerBeamVelocity(samus.ProjectileInheritance, held, _unauthoredFiring);
        }

        SamusProjectileKind kind;
        SamusProjectileSegment? animation;
        if (family == ReflectableShotFamily.Beam)
        {
            kind = SamusProjectileSelection.BeamShot(held.Type.BeamCombination, held.Type.IsChargedBeam);
            // The animation is chosen from the shot's current direction, so reflecting picks the
            // segment for whichever way it now faces.
            animation = SamusProjectileSelection.BeamShotAnimation(held.Type.BeamCombination, held.Type.IsChargedBeam, projectile.Direction);
        }
        else
        {
            kind = SamusProjectileSelection.Missile(family == ReflectableShotFamily.SuperMissile);
            animation = SamusProjectileKinds.Animation(kind, projectile.Direction);
        }

        // Damage, playback and radius are all rederived from the new kind and animation, so
        // nothing from before the reflection carries over.
        held.Damage = SamusProjectileDamage.Read(kind);
        held.Animation = SamusProjectilePlayback.Start(animation);
        held.Radius = SamusProjectilePlayback.InitialRadius(animation);
        if (family == ReflectableShotFamily.Missile)
        {
            // Both missile families restart with ignition pending after reflection rather than
            // keeping their old ignition state.
            held.Install(SamusShotBehaviors.Missile, new MissileShotState(new SamusMissileIgnition.PendingAfterReflection()));
        }
        else if (family == ReflectableShotFamily.SuperMissile)
        {
            held.Install(SamusShotBehaviors.SuperMissile, new SuperMissileShotState(new SamusMissileIgnition.PendingAfterReflection()));
        }
        else
        {
            // Beams with wave get the trail behavior; all other beams get the plain beam behavior.
            held.Install(!held.Type.BeamCombination.HasWave
                ? SamusShotBehaviors.Beam
                : SamusShotBehaviors.WaveBeamTrail);
        }
    }

    public bool TryImpactIntroMotherBrainMissile(SamusBombProjectileSystem samusBombs, int impactLine)
    {
        Ensure.NotNull(samusBombs, nameof(samusBombs));
        // Only the first missile occupant in update order decides the result, and later missiles
        // are never examined. With impactLine 100, a first missile at whole X 99 is killed and
        // true is returned. At X 100 the result is false.
        foreach (var projectile in _pool.InUpdateOrder)
        {
            var held = projectile.Occupant;
            if (held is null)
            {
                continue;
            }

            if (!held.Type.IsFamily(SamusProjectileFamily.Missile))
            {
                continue;
            }

            if (projectile.Position.X.Whole < impactLine)
            {
                _terrainCollision.KillMissile(held, samusBombs);
                return true;
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// Dispatches Samus shot enemy contact by projectile family. Beams die on contact
    /// unless a plasma beam may pass through; missiles explode; other families do not
    /// start an impact.
    /// </summary>
    private IdentityTable<SamusProjectileFamily, Func<SamusBombProjectileSystem, bool, SamusProjectileOccupant, bool>> TryStartEnemyImpactForSamusProjectileFamily =>
        _enemyImpactByFamily ??= new IdentityTable<SamusProjectileFamily, Func<SamusBombProjectileSystem, bool, SamusProjectileOccupant, bool>>(
            new Dictionary<SamusProjectileFamily, Func<SamusBombProjectileSystem, bool, SamusProjectileOccupant, bool>>
            {
                [SamusProjectileFamily.Beam] = (samusBombs, blocksPlasmaBeam, held) =>
                {
                    // A plasma beam passes through when not blocked: it returns true as an impact
                    // but is not killed.
                    if (!blocksPlasmaBeam && held.Type.BeamCombination.HasPlasma)
                    {
                        return true;
                    }

                    ProjectileTerrainCollision.KillBeam(held);
                    return true;
                },
                [SamusProjectileFamily.Missile] = (samusBombs, _, held) => KillMissileOnEnemy(samusBombs, held),
                [SamusProjectileFamily.SuperMissile] = (samusBombs, _, held) => KillMissileOnEnemy(samusBombs, held),
                [SamusProjectileFamily.PowerBomb] = (_, _, _) => false,
                [SamusProjectileFamily.Bomb] = (_, _, _) => false,
                [SamusProjectileFamily.BeamExplosion] = (_, _, _) => false,
                [SamusProjectileFamily.MissileExplosion] = (_, _, _) => false,
            });

    /// <summary>
    /// Always reports an impact once the missile is killed.
    /// </summary>
    private bool KillMissileOnEnemy(SamusBombProjectileSystem samusBombs, SamusProjectileOccupant held)
    {
        _terrainCollision.KillMissile(held, samusBombs);
        return true;
    }

    public bool TryStartEnemyImpact(SamusBombProjectileSystem samusBombs, SamusProjectileOccupant held, bool blocksPlasmaBeam = false)
    {
        Ensure.NotNull(samusBombs, nameof(samusBombs));
        var projectile = Ensure.NotNull(held, nameof(held)).Projectile;
        if (!held.HasEnemyCollisionPayload)
        {
            return false;
        }

        // This case is checked before IsSpent, so self-deleting kinds still get their touch
        // handling when already spent. They are marked spent unless a plasma beam may pass
        // through.
        if (held.KindState is { DeletesItselfAfterEnemyHit: true })
        {
            TouchEnemyWithoutImpact(held, blocksPlasmaBeam || !held.Type.BeamCombination.HasPlasma);
            return true;
        }

        // A spent shot has already hit something and starts no new impact.
        if (projectile.IsSpent)
        {
            return false;
        }

        // The handler's bool is returned as is; true means the contact counted as an impact.
        return TryStartEnemyImpactForSamusProjectileFamily[held.Type.Family].Invoke(samusBombs, blocksPlasmaBeam, held);
    }
}
