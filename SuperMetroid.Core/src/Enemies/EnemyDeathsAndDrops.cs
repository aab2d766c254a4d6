/*
 * Turns killed enemies into death explosions and rolls what each explosion or scattered drop
 * leaves behind. It also runs the resulting pickup projectiles until they are collected or expire,
 * and respawns enemies flagged to return. A kill goes through StartGenericEnemyDeath or
 * RemoveKilledEnemy, which allocate an explosion projectile and record its state in Explosions.
 * Animation cues in that explosion later reach RunCue, which may convert it into a pickup, play
 * sounds, delete it or respawn the enemy. Pickups are recorded in Pickups and get their per-update
 * Move calls from the same object. Every drop roll consumes values from the room's shared random
 * generator, so the order of rolls and spawns changes later results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Deaths;

namespace SuperMetroid.Core.Enemies;

internal sealed partial class EnemyDeathsAndDrops : EnemyProjectileMotionBehavior<SingleMotion>, IEnemyProjectileBranchingCues<EnemyDeathAndDropSegment, EnemyDeathAndDropCue>
{
    /// <summary>
    /// Pickups begin in the Moving motion, so Move runs for them from their first update.
    /// Explosions start with no motion and only gain one if a BecomePickup cue calls
    /// ConfigurePickup.
    /// </summary>
    static readonly Dictionary<RoomEnemyProjectileKind, SingleMotion?> StartingMotions = new()
    {
        [RoomEnemyProjectileKind.EnemyDeathPickup] = SingleMotion.Moving,
        [RoomEnemyProjectileKind.EnemyDeathExplosion] = null,
    };
    readonly EnemyRoomStatus _roomStatus;
    readonly EnemyProjectileEngine _projectiles;
    readonly EnemyRoomBinding _room;
    readonly IEnemyLifecycle _lifecycle;
    readonly EnemyAudioQueue _audio;
    readonly PowerBombRadiusAfterKill _powerBombRadius;
    /// <summary>
    /// Per-projectile state for explosions: the killed-enemy snapshot used by RespawnEnemy and the
    /// occupant that was animating at the kill.
    /// </summary>
    internal EnemyProjectileStates<EnemyDeathExplosionState> Explosions { get; } = new();
    /// <summary>
    /// Per-projectile pickup state: the pickup kind and its remaining lifetime, read by
    /// TendEnemyPickup and CollectEnemyPickup.
    /// </summary>
    internal EnemyProjectileStates<EnemyPickupState> Pickups { get; } = new();
    internal static readonly SoundEffectId EnemyKilledSound = EnemySound.EnemyKilled;
    internal EnemyDeathsAndDrops(
        EnemyRoomStatus roomStatus,
        EnemyProjectileEngine projectiles,
        EnemyRoomBinding room,
        IEnemyLifecycle lifecycle,
        PowerBombRadiusAfterKill powerBombRadius,
        EnemyAudioQueue audio)
        : base(StartingMotions)
    {
        _audio = audio;
        _roomStatus = roomStatus;
        _projectiles = projectiles;
        _room = room;
        _lifecycle = lifecycle;
        _powerBombRadius = powerBombRadius;
    }
    /// <summary>
    /// Pickup and death sounds are both queued at WhenIdle priority; they differ only in which call
    /// sites use them.
    /// </summary>
    void RequestPickupSound(SoundEffectId sound)
    {
        _audio.QueueEnemySound(sound, SoundRequestPriority.WhenIdle);
    }
    void RequestDeathSound(SoundEffectId sound)
    {
        _audio.QueueEnemySound(sound, SoundRequestPriority.WhenIdle);
    }
    internal void RecordKill(RoomEnemyPlace enemy)
    {
        // Passes only whether the enemy respawns; the power bomb radius tracker decides what that
        // means.
        _powerBombRadius.RecordKill(
            enemy.Presence.HasAny(EnemyPresence.RespawnsIfKilled));
    }
    internal void StartGenericEnemyDeath(
        RoomEnemyOccupant killed, EnemyDeathExplosion deathAnimation, SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        RoomEnemyPlace place = Ensure.NotNull(killed, nameof(killed)).Place;
        RecordKill(place);
        // A grappled enemy that dies leaves the grapple in the Dropped phase, so Samus is not left
        // attached to a removed enemy.
        if (place.AiStates == EnemyAiStates.Grappled)
        {
            samus.Grapple.Phase = GrapplePhase.Dropped;
        }
        bool respawns = place.Presence.HasAny(EnemyPresence.RespawnsIfKilled);
        RemoveKilledEnemy(killed, deathAnimation, respawns);
        // The room-wide kill count is updated after the enemy is removed, not before.
        _roomStatus.RecordKill();
    }
    internal void RemoveKilledEnemy(
        RoomEnemyOccupant killed, EnemyDeathExplosion deathAnimation, bool respawns)
    {
        RoomEnemyPlace place = Ensure.NotNull(killed, nameof(killed)).Place;
        // The explosion slot is requested before the kill, and the position and occupant are read
        // while the place still holds the living enemy, because Kill changes the place.
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.EnemyDeathExplosion,
            ExplosionsAndPickups,
            SpriteGraphics.SharedStandard,
            new EnemyDeathAndDropAnimation(this,
                EnemyDeathExplosions.Animation(deathAnimation)));
        Position16<RoomPixels> killPosition = place.Position.Whole;
        RoomEnemyOccupant deathAnimator = place.Occupant;
        PopulatedEnemyPlace removed = killed.Kill(respawns);
        // With no free projectile slot the enemy is still killed, but no explosion plays and
        // nothing is recorded in Explosions, so no RespawnEnemy cue can later find this kill.
        if (projectile != null)
        {
            projectile.Position = projectile.Position.WithWhole(killPosition);
            Explosions.Start(
                projectile, new EnemyDeathExplosionState(KilledEnemy.Of(removed, respawns), deathAnimator));
        }
    }
    /// <summary>
    /// Picks the death animation for a shot kill: the PirateBigExplosion rule always gives Big, a
    /// super missile raises the enemy's own explosion one step through RaisedBySuperMissile, and
    /// any other projectile keeps the definition's explosion.
    /// </summary>
    internal static EnemyDeathExplosion ShotKillExplosion(
        RoomEnemyOccupant enemy,
        SamusProjectileType projectileType,
        ShotDeathAnimationRule rule = ShotDeathAnimationRule.ByProjectile)
    {
        if (rule == ShotDeathAnimationRule.PirateBigExplosion) return EnemyDeathExplosion.Big;

        return projectileType.Family != SamusProjectileFamily.SuperMissile
            ? enemy.Definition.DeathExplosion
            : EnemyDeathExplosions.RaisedBySuperMissile(enemy.Definition.DeathExplosion);
    }

    internal void SpawnEnemyDropScatter(
        EnemyDefinitionId definitionId, int count,
        int xBase, RandomSampleField xScatter,
        int yBase, RandomSampleField yScatter,
        SamusState samus)
    {
        ScatterDrops(count, xBase, xScatter, yBase, yScatter,
            position => SpawnEnemyDropFromDefinition(position, definitionId, samus));
    }
    internal void SpawnEnemyDropScatter(
        EnemyDropChances dropChances, int count,
        int xBase, RandomSampleField xScatter,
        int yBase, RandomSampleField yScatter,
        SamusState samus)
    {
        ScatterDrops(count, xBase, xScatter, yBase, yScatter,
            position => SpawnEnemyDropFromChanceTable(position, dropChances, samus));
    }
    /// <summary>
    /// Each drop draws one random value, and that value feeds both axis scatter fields, so X and Y
    /// offsets of one drop are tied to the same number. Zero or negative count spawns nothing.
    /// </summary>
    void ScatterDrops(
        int count,
        int xBase, RandomSampleField xScatter,
        int yBase, RandomSampleField yScatter,
        Func<Position16<RoomPixels>, EnemyProjectile?> spawn)
    {
        for (int i = 0; i < count; i++)
        {
            int random = _room.Random.Generate();
            spawn(new Position16<RoomPixels>(
                xScatter.Of(random) + xBase, yScatter.Of(random) + yBase));
        }
    }
    /// <summary>
    /// Offsets from the scatter fields are shifted 16 pixels up and left of origin; a scatter field
    /// returning 16 on both axes lands the drop exactly on origin.
    /// </summary>
    internal void SpawnEnemyDropScatterAround(
        EnemyDefinitionId definitionId, int count,
        Position16<RoomPixels> origin, SamusState samus)
    {
        for (int i = 0; i < count; i++)
        {
            int random = _room.Random.Generate();
            SpawnEnemyDropFromDefinition(new Position16<RoomPixels>(
                origin.X + EnemyDropScatterDefinitions.HorizontalScatter.Of(random) - 16,
                origin.Y + EnemyDropScatterDefinitions.VerticalScatter.Of(random) - 16), definitionId, samus);
        }
    }
    /// <summary>
    /// Rolls against the drop table stored in the enemy's definition, unlike the chance-table
    /// overload, which rolls against a table supplied by the caller.
    /// </summary>
    internal EnemyProjectile? SpawnEnemyDropFromDefinition(
        Position16<RoomPixels> position, EnemyDefinitionId definitionId, SamusState samus)
        => SpawnDirectEnemyPickup(position, _room.Definitions.ReadEnemyDefinition(definitionId).Drops, samus);
    internal EnemyProjectile? SpawnEnemyDropFromChanceTable(
        Position16<RoomPixels> position, EnemyDropChances dropChances, SamusState samus)
        => SpawnDirectEnemyPickup(position, EnemyDrops.Rolling(dropChances), samus);
    EnemyProjectile? SpawnDirectEnemyPickup(
        Position16<RoomPixels> position, EnemyDrops drops, SamusState samus)
    {
        EnemyProjectileVacancy? vacancy = _projectiles.FindVacancy();
        // The slot check comes first, so when no slot is free no drop is rolled and the random
        // generator does not advance.
        if (vacancy is not { } slot) return null;
        EnemyDropRoll selection = SelectRandomEnemyDrop(drops, samus);
        // A no-pickup roll still spawns a projectile; it shows BlankSurfaceDisplay and is made
        // dormant below.
        EnemyDeathAndDropSegment animationSegment = selection is EnemyDropRoll.PickupDrops pickupSelection
            ? EnemyPickups.Animation(pickupSelection.Kind).Animation
            : EnemyDeathAndDropSegment.BlankSurfaceDisplay;
        EnemyProjectile projectile = _projectiles.Spawn(
            slot,
            RoomEnemyProjectileKind.EnemyDeathPickup,
            ExplosionsAndPickups,
            SpriteGraphics.SharedStandard,
            new EnemyDeathAndDropAnimation(this, animationSegment));
        projectile.Position = projectile.Position.WithWhole(position);
        if (selection is EnemyDropRoll.PickupDrops selectedPickup)
        {
            ConfigurePickup(projectile, selectedPickup.Kind);
        }
        else
        {
            // A no-pickup drop means the enemy dies without dropping.
            ConfigureDormantPickup(projectile);
        }
        return projectile;
    }
    /// <summary>
    /// Runs for a BecomePickup cue: the explosion projectile itself becomes the pickup or goes
    /// dormant, and the returned segment is the animation to jump to.
    /// </summary>
    internal EnemyDeathAndDropSegment ConvertEnemyDeathExplosionToPickup(
        EnemyProjectile projectile, SamusState samus)
    {
        EnemyDeathExplosionState deathState = Explosions.Of(
            Ensure.NotNull(projectile, nameof(projectile)));
        // An explosion with no recorded dropper rolls against EnemyDrops.Nothing, which
        // SelectRandomEnemyDrop answers with Nothing without drawing a random value.
        EnemyDropRoll selection = SelectRandomEnemyDrop(
            deathState.Dropper is { } dropper
                ? _room.Definitions.ReadEnemyDefinition(dropper.DefinitionId).Drops
                : EnemyDrops.Nothing,
            samus);
        // The drop is rolled before the place rule is checked, so the random generator advances
        // even when this place may not produce a pickup.
        if (!FirstPlaceExplosionLeavesNoPickup.BecomesPickup(projectile.Place)
            || selection is not EnemyDropRoll.PickupDrops pickupSelection)
        {
            return ConfigureDormantPickup(projectile);
        }
        return ConfigurePickup(projectile, pickupSelection.Kind);
    }
    internal EnemyDeathAndDropSegment ConfigurePickup(
        EnemyProjectile projectile, EnemyPickupKind kind)
    {
        // New pickups start with a lifetime of 400 updates; TendEnemyPickup counts it down and
        // makes the pickup dormant when it runs out.
        return ConfigurePickup(projectile, kind, new EnemyPickupState(kind, 400));
    }
    EnemyDeathAndDropSegment ConfigurePickup(
        EnemyProjectile projectile, EnemyPickupKind kind, EnemyPickupState state)
    {
        EnemyPickupAnimationDefinition animationDefinition = EnemyPickups.Animation(kind);
        Pickups.Start(projectile, state);
        // Starting the Moving motion is what makes Move, and therefore TendEnemyPickup, run for
        // this projectile every update.
        projectile.StartMotion(this, SingleMotion.Moving);
        projectile.PersistsOnSamusContact = false;
        return animationDefinition.Animation;
    }

    void MakeEnemyPickupDormant(EnemyProjectile projectile)
    {
        // Swaps the running animation for the RespawnPause segment, so a collected or expired
        // pickup stops showing its item.
        projectile.StartAnimation(
            new EnemyDeathAndDropAnimation(this, ConfigureDormantPickup(projectile)));
    }
    /// <summary>
    /// A dormant drop stays in its slot but holds still, cannot hurt Samus and lets Samus's shots
    /// pass through.
    /// </summary>
    static EnemyDeathAndDropSegment ConfigureDormantPickup(EnemyProjectile projectile)
    {
        projectile.HoldStill();
        projectile.CanDamageSamus = false;
        projectile.PersistsOnSamusContact = false;
        projectile.BlocksSamusProjectiles = false;
        return EnemyDeathAndDropSegment.RespawnPause;
    }

    /// <summary>
    /// Returns Nothing at once for any drop table that is not Rolled; otherwise it draws one roll
    /// and walks the eligible drops, accumulating weights until the total reaches the roll.
    /// </summary>
    internal EnemyDropRoll SelectRandomEnemyDrop(EnemyDrops drops, SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        if (drops is not EnemyDrops.Rolled rolled)
        {
            return EnemyDropRoll.Nothing;
        }
        EnemyDropChances chances = rolled.Chances;
        int highDrop;
        // Draws again while the value is one that DropRollDrawnAgain rejects, then DropRoll.Of
        // reduces the accepted value to the roll compared against the weights.
        do
        {
            highDrop = _room.Random.Generate();
        }
        while (EnemyDropSelectionDefinitions.DropRollDrawnAgain.IsTakenBy(highDrop));
        int drop = EnemyDropSelectionDefinitions.DropRoll.Of(highDrop);
        int cumulativeWeight = 255;
        int minorDropWeight = 0;
        int totalEnergy = samus.Health + samus.ReserveEnergy;
        // The critical-energy flag lives in the session and has hysteresis: it turns on below
        // CriticalEnergy, turns off at 50 or more, and keeps its previous value in between.
        if (totalEnergy < EnemyDropSelectionDefinitions.CriticalEnergy)
        {
            _room.Session.CriticalEnergyDropBias = true;
        }
        else if (totalEnergy >= 50)
        {
            _room.Session.CriticalEnergyDropBias = false;
        }
        var eligible = new HashSet<EnemyDropRoll>();
        int undroppableWeight;
        // While the flag is set only the two energy pickups can drop, whatever Samus's ammo.
        if (_room.Session.CriticalEnergyDropBias)
        {
            undroppableWeight = chances.SmallEnergy + chances.BigEnergy;
            eligible.Add(EnemyDropRoll.Pickup(EnemyPickupKind.SmallEnergy));
            eligible.Add(EnemyDropRoll.Pickup(EnemyPickupKind.BigEnergy));
        }
        else
        {
            undroppableWeight = chances.Nothing;
            eligible.Add(EnemyDropRoll.Nothing);
            // Energy drops become eligible when either health or reserve is below its maximum.
            if (samus.Health != samus.MaxHealth || samus.ReserveEnergy != samus.MaxReserveEnergy)
            {
                undroppableWeight += chances.SmallEnergy + chances.BigEnergy;
                eligible.Add(EnemyDropRoll.Pickup(EnemyPickupKind.SmallEnergy));
                eligible.Add(EnemyDropRoll.Pickup(EnemyPickupKind.BigEnergy));
            }
            if (samus.Missiles != samus.MaxMissiles)
            {
                undroppableWeight += chances.Missile;
                eligible.Add(EnemyDropRoll.Pickup(EnemyPickupKind.Missile));
            }
            // Super missiles and power bombs are not added to the rescaled pool; they reduce
            // cumulativeWeight instead and are later added by their raw chance.
            if (samus.SuperMissiles != samus.MaxSuperMissiles)
            {
                cumulativeWeight -= chances.SuperMissile;
                eligible.Add(EnemyDropRoll.Pickup(EnemyPickupKind.SuperMissile));
            }
            if (samus.PowerBombs != samus.MaxPowerBombs)
            {
                cumulativeWeight -= chances.PowerBomb;
                eligible.Add(EnemyDropRoll.Pickup(EnemyPickupKind.PowerBomb));
            }
        }
        // Each eligible minor drop gets a share of cumulativeWeight in proportion to its chance.
        // Example: chances Nothing 60 and Missile 50, only missiles below max, so
        // undroppableWeight is 110 and cumulativeWeight 255. Nothing adds 255*60/110 = 139 and
        // Missile adds 255*50/110 = 115, so in whichever order MinorDrops lists them the first
        // covers rolls up to its share and the second up to 254.
        if (undroppableWeight != 0)
        {
            foreach (EnemyDropRoll minorDrop in EnemyDropSelectionDefinitions.MinorDrops)
            {
                if (!eligible.Contains(minorDrop))
                {
                    continue;
                }
                // Integer division truncates each share, so the running total can end a little
                // below cumulativeWeight.
                minorDropWeight += cumulativeWeight * chances.Of(minorDrop) / undroppableWeight;
                if (minorDropWeight >= drop)
                {
                    return minorDrop;
                }
            }
        }
        // Major drops add their unscaled chances after the minor total, filling the part of 255
        // that was taken out of cumulativeWeight.
        foreach (EnemyDropRoll majorDrop in EnemyDropSelectionDefinitions.MajorDrops)
        {
            if (!eligible.Contains(majorDrop))
            {
                continue;
            }
            minorDropWeight += chances.Of(majorDrop);
            if (minorDropWeight >= drop)
            {
                return majorDrop;
            }
        }
        // Reached when no eligible weight reaches the roll, including when nothing is eligible.
        return EnemyDropRoll.Nothing;
    }

    /// <summary>
    /// Called from Move on every update of a live pickup: it counts the lifetime, then checks the
    /// grapple and Samus contact.
    /// </summary>
    internal void TendEnemyPickup(EnemyProjectile projectile, SamusState samus)
    {
        EnemyPickupState state = Pickups.Of(projectile);
        // When Count reports that the lifetime has run out, the pickup goes dormant instead of
        // being collected.
        if (state.Lifetime.Count())
        {
            MakeEnemyPickupDormant(projectile);
            return;
        }
        // An active grapple whose anchor lies within 16 pixels on both axes collects the pickup,
        // but only once fewer than 384 of the 400 starting updates remain.
        if (samus.Grapple.Phase != GrapplePhase.None
            && state.Lifetime.UpdatesLeft < 384
            && DistanceAcrossRoomEdge.Between(projectile.Position.X.Whole, samus.Grapple.Anchor.X)
                < 16
            && DistanceAcrossRoomEdge.Between(projectile.Position.Y.Whole, samus.Grapple.Anchor.Y)
                < 16)
        {
            CollectEnemyPickup(projectile, samus);
            return;
        }
        // Contact is a box test: the pickup is collected only when the distances on both axes are
        // below the summed radii of Samus and the pickup.
        if (DistanceAcrossRoomEdge.Between(samus.Position.X.Whole, projectile.Position.X.Whole)
                >= samus.Kinematics.Radius.X + projectile.Radius.X
            || DistanceAcrossRoomEdge.Between(samus.Position.Y.Whole, projectile.Position.Y.Whole)
                >= samus.Kinematics.Radius.Y + projectile.Radius.Y)
        {
            return;
        }
        CollectEnemyPickup(projectile, samus);
    }
    void CollectEnemyPickup(EnemyProjectile projectile, SamusState samus)
    {
        // Each kind restores a fixed amount and queues its own sound; after collection the
        // projectile goes dormant instead of being deleted.
        EnemyPickupKind kind = Pickups.Of(projectile).Kind;
        switch (kind)
        {
            case EnemyPickupKind.SmallEnergy:
                RestoreEnemyDropEnergy(samus, EnemyPickupDefinitions.SmallEnergyAmount);
                RequestPickupSound(EnemySound.SmallEnergyPickup);
                break;
            case EnemyPickupKind.BigEnergy:
                RestoreEnemyDropEnergy(samus, 20);
                RequestPickupSound(EnemySound.BigEnergyPickup);
                break;
            case EnemyPickupKind.PowerBomb:
                RestoreEnemyDropPowerBombs(samus, 1);
                RequestPickupSound(EnemySound.AmmoPickup);
                break;
            case EnemyPickupKind.Missile:
                RestoreEnemyDropMissiles(samus, 2);
                RequestPickupSound(EnemySound.AmmoPickup);
                break;
            case EnemyPickupKind.SuperMissile:
                RestoreEnemyDropSuperMissiles(samus, 1);
                RequestPickupSound(EnemySound.AmmoPickup);
                break;
            default:
                // Reached for any kind outside the five restorable ones, such as a pickup state
                // holding an unexpected value.
                throw new InvalidDataException(
                    $"The enemy pickup in place {projectile.Place} holds no restorable pickup ({kind}).");
        }
        MakeEnemyPickupDormant(projectile);
    }
    /// <summary>
    /// Energy above MaxHealth spills into the reserve, capped at MaxReserveEnergy. Example: health
    /// 90 of 99, reserve 0 of 100, amount 20 gives energy 110, reserve 11 and health 99. A reserve
    /// that becomes nonzero switches ReserveTankMode from None to Auto.
    /// </summary>
    static void RestoreEnemyDropEnergy(SamusState samus, int amount)
    {
        int energy = samus.Health + amount;
        samus.Health = energy;
        if (energy < samus.MaxHealth) return;
        int reserve = samus.ReserveEnergy + (energy - samus.MaxHealth);
        if (reserve >= samus.MaxReserveEnergy) reserve = samus.MaxReserveEnergy;
        samus.ReserveEnergy = reserve;
        if (reserve != 0 && samus.ReserveTankMode == ReserveTankMode.None)
        {
            samus.ReserveTankMode = ReserveTankMode.Auto;
        }
        samus.Health = samus.MaxHealth;
    }
    static void RestoreEnemyDropMissiles(SamusState samus, int amount)
    {
        samus.Missiles = Math.Min(samus.Missiles + amount, samus.MaxMissiles);
    }
    /// <summary>
    /// The total is written first and then clamped, so the final value equals the minimum of the
    /// sum and the maximum.
    /// </summary>
    static void RestoreEnemyDropSuperMissiles(SamusState samus, int amount)
    {
        int ammo = samus.SuperMissiles + amount;
        samus.SuperMissiles = ammo;
        if (ammo > samus.MaxSuperMissiles) samus.SuperMissiles = samus.MaxSuperMissiles;
    }
    static void RestoreEnemyDropPowerBombs(SamusState samus, int amount)
    {
        int ammo = samus.PowerBombs + amount;
        samus.PowerBombs = ammo;
        if (ammo > samus.MaxPowerBombs) samus.PowerBombs = samus.MaxPowerBombs;
    }
    /// <summary>
    /// Rebuilds the enemy from the spawn entry of the place's latest occupant; an entry with no
    /// Respawn build leaves the place empty.
    /// </summary>
    internal void RespawnEnemyFromSnapshot(PopulatedEnemyPlace killedIn)
    {
        RoomEnemyPlace place = killedIn.Place;
        EnemySpawn spawn = killedIn.LatestOccupant.Entry;
        IEnemyBuild? build = spawn.Respawn;
        if (build == null) return;
        RoomEnemyDefinition definition = _room.Definitions.ReadEnemyDefinition(spawn.Placement.DefinitionId);
        // The place is reinitialized from the definition first, then the build sets up the new
        // occupant.
        _lifecycle.SetUpSpawnedEnemy(
            _lifecycle.InitializePlaceFromDefinition(place, spawn, definition),
            build);
    }
    /// <summary>
    /// Passed as both the motion behavior and the cue handler when explosion and pickup projectiles
    /// are spawned, so their motion and cues come back to this object.
    /// </summary>
    internal EnemyDeathsAndDrops ExplosionsAndPickups => this;
    /// <summary>
    /// There is a single motion, and it only tends the pickup; explosions get no Move calls until
    /// they become pickups.
    /// </summary>
    internal override void Move(
        EnemyProjectileMotionContext context, SingleMotion motion)
    {
        TendEnemyPickup(context.Projectile, context.Samus);
    }
    /// <summary>
    /// A cue that returns a segment restarts playback at the start of that segment's animation; a
    /// null result gives no continuation.
    /// </summary>
    public AnimationContinuation<EnemyDeathAndDropSegment>? RunCue(
        EnemyProjectileCueContext context,
        EnemyDeathAndDropCue cue,
        AnimationPlayback<EnemyDeathAndDropSegment> pastCue)
    {
        if (ApplyEnemyDeathAndDropCue(context.Projectile, cue, context.Samus) is not { } destination)
        {
            return null;
        }
        return new AnimationContinuation<EnemyDeathAndDropSegment>(
            EnemyDeathAndDropAnimations.StartingAt[destination],
            AnimationPlace.StartOfAnimation);
    }
    internal void QueueEnemyKilledSound()
    {
        RequestDeathSound(EnemyKilledSound);
    }
    /// <summary>
    /// Built once on first use through the field keyword and reused afterwards; each handler
    /// returns the segment to jump to, or null to leave the animation alone.
    /// </summary>
    IdentityTable<EnemyDeathAndDropCueKind, Func<EnemyProjectile, SamusState, EnemyDeathAndDropSegment?>> ApplyEnemyDeathAndDropCueForEnemyDeathAndDropCueKind
    {
        get => field ??= new IdentityTable<EnemyDeathAndDropCueKind, Func<EnemyProjectile, SamusState, EnemyDeathAndDropSegment?>>(
            new Dictionary<EnemyDeathAndDropCueKind, Func<EnemyProjectile, SamusState, EnemyDeathAndDropSegment?>>
            {
                [EnemyDeathAndDropCueKind.Delete] = (projectile, samus) =>
                {
                    projectile.Delete();
                    return null;
                },
                [EnemyDeathAndDropCueKind.PlayEnemyKilledSound] = (projectile, samus) =>
                {
                    QueueEnemyKilledSound();
                    return null;
                },
                [EnemyDeathAndDropCueKind.PlaySmallExplosionSound] = (projectile, samus) =>
                {
                    RequestDeathSound(EnemySoundEffectDefinitions.DeathSmallExplosionSound);
                    return null;
                },
                [EnemyDeathAndDropCueKind.PlayContactKilledSound] = (projectile, samus) =>
                {
                    RequestDeathSound(EnemySoundEffectDefinitions.DeathContactKilledSound);
                    return null;
                },
                [EnemyDeathAndDropCueKind.BecomePickup] = (projectile, samus) =>
                    ConvertEnemyDeathExplosionToPickup(projectile, samus),
                [EnemyDeathAndDropCueKind.RespawnEnemy] = (projectile, samus) =>
                {
                    // Only explosions whose recorded kill was marked to respawn bring the enemy
                    // back; the same cue on a pickup projectile does nothing.
                    if (projectile.Kind == RoomEnemyProjectileKind.EnemyDeathExplosion
                        && Explosions.Of(projectile).KilledEnemy is { Respawns: true } killedEnemy)
                    {
                        RespawnEnemyFromSnapshot(killedEnemy.Enemy);
                    }
                    return null;
                },
            });
    }
    EnemyDeathAndDropSegment? ApplyEnemyDeathAndDropCue(
        EnemyProjectile projectile, EnemyDeathAndDropCue cue, SamusState samus)
    {
        // Effect-actor cues carry their own data and bypass the lookup table.
        if (cue is EnemyDeathAndDropCue.SpawnEffectActor spawnEffect)
        {
            _projectiles.SpawnRandomEnemyDeathSprite(projectile, spawnEffect.EffectActor, spawnEffect.Spread);
            return null;
        }
        // Every other cue is treated as a Signal; a cue of any other subtype throws
        // InvalidCastException at this cast.
        EnemyDeathAndDropCueKind kind = ((EnemyDeathAndDropCue.Signal)cue).Kind;
        return ApplyEnemyDeathAndDropCueForEnemyDeathAndDropCueKind[kind](projectile, samus);
    }
}
