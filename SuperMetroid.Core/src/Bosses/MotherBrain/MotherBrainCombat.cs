using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mother Brain's combat: how her head and body answer Samus's shots, bombs and contact.
/// </summary>
internal sealed partial class MotherBrainCombat : IStateGraphNode
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyCollision _collision;

    internal MotherBrainCombat(
        EnemyRoomBinding room,
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio,
        EnemyCollision collision)
    {
        this._room = room;
        this._projectiles = projectiles;
        this._audio = audio;
        this._collision = collision;
    }

    /// <summary>
    /// Only the occupant and the placed bomb are passed on from the bomb context.
    /// </summary>
    internal void ReactToMotherBrainHeadBomb(MotherBrainEnemyState state, EnemyBombContext c)
        => ResolveMotherBrainHeadNormalBomb(state, c.Occupant, c.PlacedBomb);
    /// <summary>The body's reaction to a shot it hits is her own hitbox's.</summary>
    internal static EnemyShotReaction BodyShotReactionOf(MotherBrainEntity body)
        => new()
        {
            BeforeSuperMissileQuake = new EnemyShotStage(body.ReactToBodyShot),
        };

    internal bool ReactToBodyShot(in EnemyShotContext c, MotherBrainEnemyState state)
    {
        // A hit on the head's own hitbox is resolved as a head shot.
        if (ReferenceEquals(c.HitboxShot, MotherBrainReactions.HeadShot))
        {
            ResolveMotherBrainHeadShot(state, c.Occupant, c.Shot,
                c.Projectiles, c.ProjectileType, c.ProjectileDamage);
            // Both branches return true, whatever the shot.
            return true;
        }

        // Any other body of Mother Brain is only touched by the shot, detonating it without dealing harm.
        c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
        // The shot is touched without impact and then made a dud, so a hit on the body never deals
        // damage.
        this._projectiles.CreateEnemyProjectileDudShot(c.Shot);
        return true;
    }

    /// <summary>The head's reaction to a shot it hits.</summary>
    internal static EnemyShotReaction HeadShotReactionOf(MotherBrainEntity head)
        => new()
        {
            BeforeSuperMissileQuake = new EnemyShotStage(head.ReactToHeadShot),
        };

    internal bool ReactToHeadShot(in EnemyShotContext c, MotherBrainEnemyState state)
    {
        ResolveMotherBrainHeadShot(state, c.Occupant, c.Shot,
            c.Projectiles, c.ProjectileType, c.ProjectileDamage);
        return true;
    }

    // In her first form only missiles and Super missiles harm the head;
    // any other shot only touches the glass.
    private void ResolveMotherBrainHeadShot(
        MotherBrainEnemyState state,
        RoomEnemyOccupant struck,
        SamusProjectileOccupant held,
        SamusProjectileSystem projectiles,
        SamusProjectileType projectileType,
        int projectileDamage)
    {
        var head = struck.Place;
        var family = projectileType.Family;
        // Every form other than Clear goes to the later-form path, which has its own rules for dud
        // shots and damage.
        if (state.Form != MotherBrainForm.Clear)
        {
            ResolveMotherBrainLaterFormHeadShot(state, struck, held, projectiles,
                projectileType, projectileDamage);
            return;
        }

        // In the first form every shot touches the glass first, whatever its family. Only missiles
        // and Super missiles then go on to count, sound, flash and damage.
        TouchHeadWithoutImpact(head, held, projectiles, projectileType);
        if (family is not (SamusProjectileFamily.Missile
            or SamusProjectileFamily.SuperMissile))
        {
            return;
        }

        // The hit is counted, sounded and flashed before damage is applied.
        this._room.Services.MotherBrain.CountHeadShotOnGlass();
        this._audio.QueueEnemySound(EnemySound.ShotMotherBrain, SoundRequestPriority.Normal);
        // Restarts with 14 when a running flash is in the second half of the white cadence,
        // otherwise with 13.
        RestartHurtFlash(state.Head);
        this._collision.ApplyNormalShotDamage(
            struck,
            held,
            projectileType,
            projectileDamage,
            this._room.Area);
    }

    internal void ResolveMotherBrainLaterFormHeadShot(
        MotherBrainEnemyState state,
        RoomEnemyOccupant brain,
        SamusProjectileOccupant held,
        SamusProjectileSystem projectiles,
        SamusProjectileType projectileType,
        int projectileDamage)
    {
        var head = brain.Place;
        // In later forms the touch and the rainbow or walk-counter reaction run for every shot,
        // fake death included. Only damage depends on the form.
        TouchHeadWithoutImpact(head, held, projectiles, projectileType);
        var family = projectileType.Family;

        // While the rainbow beam runs it takes the shot's reaction;
        // otherwise the shot acts on the walk counter.
        var rainbow = state.RainbowBeamSequence;
        // While a rainbow sequence exists, shots leave the walk counter unchanged.
        if (rainbow is not null)
        {
            rainbow.ApplyPhase2Or3ShotReaction(family);
        }
        else
        {
            state.WalkCounter = MotherBrainShotReaction.BeforeThirdPhase(
                family,
                state.WalkCounter);
        }

        // In the fake-death form the shot is a dud and deals no damage.
        if (state.Form == MotherBrainForm.FakeDeath)
        {
            // The rainbow or walk-counter reaction above has already run, so only damage is
            // withheld.
            this._projectiles.CreateEnemyProjectileDudShot(held);
            return;
        }

        this._collision.ApplyNormalShotDamage(
            brain,
            held,
            projectileType,
            projectileDamage,
            this._room.Area);
    }

    /// <summary>Lets the shot touch the head without an impact of its own.</summary>
    private static void TouchHeadWithoutImpact(
        RoomEnemyPlace head,
        SamusProjectileOccupant held,
        SamusProjectileSystem projectiles,
        SamusProjectileType projectileType)
        => projectiles.EnemyImpacts.TouchEnemyWithoutImpact(
            held,
            head.Contact.HasAny(EnemyContact.BlocksPlasmaBeam) ||
                !projectileType.BeamCombination.HasPlasma);

    /// <summary>Restarts the head's damage flash, keeping the white phase already under way.</summary>
    private static void RestartHurtFlash(RoomEnemyPlace head)
        => head.HurtFlash.Restart(
            head.HurtFlash.IsRunning &&
                MotherBrainCadenceDefinitions.HurtFlashWhite.IsInSecondHalfAt(
                    head.HurtFlash.UpdatesLeft)
                    ? 14
                    : 13);

    private void ResolveMotherBrainHeadNormalBomb(
        MotherBrainEnemyState state,
        RoomEnemyOccupant head,
        SamusBombOccupant bomb)
    {
        // A first-form glass hit does not run the second-form/fake-death branch.
        if (state.Form == MotherBrainForm.Clear)
        {
            // In the first form a bomb on the head changes nothing: the walk counter is not spent
            // and no damage is dealt.
            return;
        }

        // Second form removes 256 from the walk counter before head damage.
        state.WalkCounter = state.WalkCounter.SpendForShot(256);

        // Fake death spends the walk counter but takes no damage.
        if (state.Form == MotherBrainForm.FakeDeath)
        {
            // The walk counter has already been spent by 256 at this point, so only damage is
            // skipped.
            return;
        }

        // Only forms other than Clear and FakeDeath reach bomb damage.
        this._collision.ApplyNormalBombDamage(head, bomb);
    }

    /// <summary>
    /// Restarts the head's hurt flash when Samus touches it while spin-jumping.
    /// </summary>
    internal static void ReactToMotherBrainHeadTouch(EnemyTouchContext context)
    {
        var head = context.Place;
        // Only a spin jump restarts the flash. This contact deals no damage and plays no sound.
        if (context.Samus.ReadMovementType() == SamusMovementType.SpinJumping)
        {
            RestartHurtFlash(head);
        }
    }

    // Walks the same component/offset/hitbox tables collision uses rather than
    // holding a second copy of the offsets to keep in step with the drawing.

    /// <summary>The body's hitbox reaction for its current frame, if the probe is inside one of its hitboxes.</summary>
    internal static EnemyHitboxContact FindMotherBrainBodyHitboxReaction(
        RoomEnemyPlace enemy,
        EnemyHitboxProbe probe)
        => FindHitboxReaction(enemy, MotherBrainCollision.ComponentsAt(enemy.Frame), probe);

    /// <summary>
    /// The brain's hitbox reaction, if the probe is inside one of its hitboxes.
    /// </summary>
    internal static EnemyHitboxContact FindMotherBrainHeadHitboxReaction(
        RoomEnemyPlace enemy,
        EnemyHitboxProbe probe)
        => FindHitboxReaction(
            enemy,
            MotherBrainCollisionDefinitions.BrainComponents,
            probe);

    /// <summary>
    /// Components and then their hitboxes are checked in table order. The first hitbox the probe
    /// overlaps decides the reaction, so order matters where hitboxes overlap.
    /// </summary>
    private static EnemyHitboxContact FindHitboxReaction(
        RoomEnemyPlace enemy,
        ReadOnlySpan<EnemyCollisionComponent> components,
        EnemyHitboxProbe probe)
    {
        foreach (var component in components)
        {
            // Hitbox edges are relative to this origin, which is the enemy's whole position plus
            // the component offset. For example, position (100, 50) and offset (8, -16) give
            // origin (108, 34), and a hitbox of -4..4 on both axes then spans x 104..112 and y
            // 30..38.
            var origin = enemy.Position.Whole + component.Offset;
            foreach (var hitbox in component.Hitboxes)
            {
                if (!probe.Overlaps(
                    origin.X + hitbox.Left,
                    origin.Y + hitbox.Top,
                    origin.X + hitbox.Right,
                    origin.Y + hitbox.Bottom))
                {
                    continue;
                }

                // A shot probe takes the hitbox's shot reaction. Every other contact kind takes
                // its touch reaction.
                return EnemyHitboxContact.Struck(probe.Contact is HitboxContactKind.Shot
                    ? hitbox.Shot
                    : hitbox.Touch);
            }
        }

        // Also returned when the component list is empty or holds no hitboxes.
        return EnemyHitboxContact.Missed;
    }
}
