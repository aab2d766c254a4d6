/*
 * Turns Samus's cannon input into launched shots and the sounds to request for them.
 * HandleBeamInput is the per-update entry for beams. It snapshots the charge level, then takes one
 * of several paths: hyper beam, plain auto-fire, a handed transition shot, the held-charge count,
 * or the release. TryFireBeam, TryFireHyperBeam and TryFireMissile share one gate: a cap on
 * counted shots (five, or four for super missiles) and the bomb system's shared cooldown. Each
 * launch that goes through claims a pool place, positions the shot from the pose, starts
 * InteractionImmunity and sets the cooldown for its kind, and the static helpers then give the
 * shot a velocity of base speed plus Samus's inherited motion.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Samus shot firing: cannon input cadence (press, hold, release), charge pulses
/// and the bright flare at full charge, hyper-beam, the missile branch, and
/// projectile spawn. Owns the beam's own state (the charge), borrows the shared
/// pool and combo activator. Launched projectiles then update from that pool.
/// </summary>
internal sealed partial class BeamFiring : IStateGraphNode
{
    /// <summary>
    /// Charge counter, flare and glow that the firing paths advance, read and clear; the other four
    /// dependencies come in through the constructor.
    /// </summary>
    private readonly BeamChargeState _charge;
    private readonly BeamCombos _combos;
    private readonly SamusShotPool _pool;
    private readonly ProjectileTerrainCollision _terrainCollision;
    private readonly UnauthoredBeamFiring<SamusBeamCombination> _unauthoredFiring;

    /// <summary>
    /// Started on every launch that goes through, using the beam or missile immunity length, and
    /// stepped by CountInteractionImmunityDown; it starts ended, so nothing is suppressed before
    /// the first shot.
    /// </summary>
    internal UpdateCountdown InteractionImmunity { get; set; } = UpdateCountdown.Ended();

    internal BeamFiring(
        BeamChargeState charge,
        BeamCombos combos,
        SamusShotPool pool,
        ProjectileTerrainCollision terrainCollision,
        UnauthoredBeamFiring<SamusBeamCombination> unauthoredFiring)
    {
        _charge = charge;
        _combos = combos;
        _pool = pool;
        _terrainCollision = terrainCollision;
        _unauthoredFiring = Ensure.NotNull(unauthoredFiring, nameof(unauthoredFiring));
    }

    /// <summary>
    /// Spends the charge for a pseudo screw attack: the pulse restarts and the count and flare
    /// clear before the suit shade is shown, so a later hold builds from an empty count.
    /// </summary>
    public void ConsumePseudoScrewCharge(SamusColours colours, SamusState samus)
    {
        _charge.RestartChargePulse();
        _charge.ClearCount();
        _charge.ClearFlare();
        SamusSuitShade.Show(colours, samus.EquippedItems);
    }

    /// <summary>
    /// Unlike the release paths, this also sets PreviousCharge to None, so any read of it before
    /// the next HandleBeamInput snapshot sees no charge.
    /// </summary>
    public void CancelCharge()
    {
        _charge.ClearCount();
        _charge.PreviousCharge = BeamChargeLevel.None;
        _charge.ClearFlare();
    }

    /// <summary>The beam branch of Samus's controller-new input: hyper beam,
    /// charged release, the fire-button cadence, charge pulses, combos, and the
    /// release.</summary>
    internal BeamFiringResult? HandleBeamInput(
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerInput,
        GameplayAction controllerNewInput,
        SamusBombProjectileSystem samusBombs)
    {
        // Taken before any branch clears the count, so CompleteBeamRelease can still see how far
        // the charge got on the update Shoot is released.
        _charge.PreviousCharge = _charge.Level;
        // With the hyper beam the charge is neither counted nor cleared; every update with Shoot
        // held tries a shot, and the cooldown set by TryFireHyperBeam spaces them.
        if (samus.HyperBeamEnabled)
        {
            return BeamFiringResult.Of(
                (controllerInput & GameplayAction.Shoot) != 0
                    ? TryFireHyperBeam(terrain, samus, samusBombs)?.Sound
                    : null,
                SoundRequestPriority.Essential);
        }

        // Without Charge, holding Shoot tries a shot on every update that passes the gate;
        // TryFireBeam then picks the held-fire cooldown unless Shoot was newly pressed.
        if (!samus.EquippedBeams.HasAny(SamusBeamFlags.Charge))
        {
            _charge.ClearCount();
            _charge.ClearFlare();
            return BeamFiringResult.Of(
                (controllerInput & GameplayAction.Shoot) != 0
                    ? TryFireBeam(terrain, samus, controllerNewInput, samusBombs, false)?.Sound
                    : null,
                SoundRequestPriority.Essential);
        }

        // A handed transition shot fires at once, whether or not Shoot is held, and it is charged
        // only when HasCharged(60) holds before the count is cleared.
        if (samus.TransitionShot.Handed.HasValue)
        {
            bool charged = _charge.HasCharged(60);
            _charge.ClearCount();
            _charge.ClearFlare();
            return CompleteBeamRelease(
                samus,
                TryFireBeam(terrain, samus, controllerNewInput, samusBombs, charged));
        }

        bool fireHeld = (controllerInput & GameplayAction.Shoot) != 0;
        if (fireHeld)
        {
            // Below the 120 mark the hold is still building. The first counted update fires an
            // ordinary uncharged shot, and the sixteenth requests the charging sound at High
            // priority. Past 120 counting stops, and each held update tries a combo instead; a
            // combo that activates spends the charge.
            if (!_charge.HasCharged(120))
            {
                _charge.CountChargeUpdate();
                if (_charge.UpdatesHeld == 1)
                {
                    _charge.ClearFlare();
                    return BeamFiringResult.Of(
                        TryFireBeam(terrain, samus, controllerNewInput, samusBombs, false)?.Sound,
                        SoundRequestPriority.Essential);
                }

                if (_charge.UpdatesHeld == 16)
                    return new BeamFiringResult(
                        (SoundEffectId)SamusSound.ChargingBeam,
                        SoundRequestPriority.High);
            }
            else if (_combos.TryActivateCombo(samus, samusBombs, out var comboSound))
            {
                _charge.ClearCount();
                _charge.ClearFlare();
                samus.HorizontalSpeed.ShowSuitShadeAtColourStep();
                return BeamFiringResult.Of(comboSound, SoundRequestPriority.Normal);
            }

            // Held updates between those marks, or a full charge with no combo, request nothing.
            return null;
        }

        // Shoot is up, and with no charge under way there is nothing to release.
        if (!_charge.IsCharging)
            return null;

        // The release is charged only if HasCharged(60) holds; a shorter hold still fires,
        // uncharged.
        bool charged2 = _charge.HasCharged(60);
        _charge.ClearCount();
        _charge.ClearFlare();
        return CompleteBeamRelease(
            samus,
            TryFireBeam(terrain, samus, controllerNewInput, samusBombs, charged2));
    }

    /// <summary>
    /// Turns the release's shot into a result. When the shot was refused, the snapshot decides what
    /// happens. If the charge had reached 16, the point where HandleBeamInput requests the charging
    /// sound, that sound is cancelled and a stop is requested. A shorter hold returns null.
    /// </summary>
    private BeamFiringResult? CompleteBeamRelease(SamusState samus, BeamShot? firing)
    {
        if (firing is not null)
            return BeamFiringResult.Of(firing.Value.Sound, SoundRequestPriority.Essential);

        if (!_charge.PreviousCharge.HasCharged(16))
            return null;

        samus.ChargingSound.Cancel();
        return new BeamFiringResult(
            (SoundEffectId)SamusSoundStop.Any,
            SoundRequestPriority.Essential);
    }

    /// <summary>Normal shot firing: picks the frame, the type, the animation,
    /// and the shared cooldown from the combination and the aim state.</summary>
    internal BeamShot? TryFireBeam(
        SamusTerrain terrain,
        SamusState samus,
        GameplayAction controllerNewInput,
        SamusBombProjectileSystem samusBombs,
        bool charged)
    {
        // Checked before anything changes: five counted shots or any shared cooldown still running
        // refuses the shot.
        if (_pool.ShotCount.Count >= 5 || samusBombs.CooldownTimer != 0)
            return null;

        // The cooldown of 1 and the counted shot are set before the aim is known. A shot refused
        // for lack of aim takes its count back but keeps this cooldown, and the place from
        // PlaceForBeam stays unoccupied.
        samusBombs.SetSharedCooldown(1);
        _pool.ShotCount.CountShot();
        int place = _pool.PlaceForBeam();
        // A handed transition shot supplies its own aim; otherwise the pose's aim is read, and a
        // pose without one refuses the shot.
        SamusProjectileDirection? aim = samus.TransitionShot.Handed is SamusTransitionShot transition
            ? transition.Aim
            : SamusPoseMetadata.ReadAimDirection(samus);
        if (aim is not SamusProjectileDirection direction)
        {
            _pool.ShotCount.TakeBackRefusedShot();
            return null;
        }

        // The charged flag and the equipped beams pick both the projectile type and its damage
        // entry.
        var type = SamusProjectileType.Beam(SamusBeamCombinations.Of(samus.EquippedBeams), charged);
        var estate = SamusProjectileSelection.BeamShot(type.BeamCombination, charged);
        var projectile = _pool.OccupyWithBeam(place, type, SamusProjectileDamage.Read(estate));
        projectile.Direction = direction;
        InitializePosition(samus, projectile);
        projectile.Trail = UpdateCountdown.Lasting(4);
        projectile.PicturedBeams = projectile.Type.BeamCombination;
        InteractionImmunity = UpdateCountdown.Lasting(ProjectileTimingDefinitions.BeamInteractionImmunity);
        samus.ChargingSound.Cancel();
        var combination = projectile.Type.BeamCombination;
        var beamSegment = SamusProjectileSelection.BeamShotAnimation(
            combination,
            charged,
            direction);
        projectile.Animation = SamusProjectilePlayback.Start(beamSegment);
        projectile.Radius = SamusProjectilePlayback.InitialRadius(beamSegment);

        // Charged shots use the charged cooldown. A fresh press, or any shot with Charge equipped,
        // uses the combination's uncharged one. Only held auto-fire without Charge gets the
        // held-fire cooldown.
        var estateShot = charged
            ? BeamShotCooldowns.Shot.Charged
            : samus.EquippedBeams.HasAny(SamusBeamFlags.Charge) ||
              (controllerNewInput & GameplayAction.Shoot) != 0
                ? BeamShotCooldowns.Shot.Uncharged
                : BeamShotCooldowns.Shot.HeldFire;
        // Combinations that can be equipped read the cooldown table, and the rest ask the
        // unauthored firing source; either value replaces the 1 set at entry.
        int shotCooldown = combination.CanBeEquipped
            ? SamusProjectileCooldowns.Read(combination, estateShot)
            : _unauthoredFiring.Cooldown(combination, estateShot);
        samusBombs.SetSharedCooldown(shotCooldown);
        var softSound = SamusProjectileSoundRouting.Resolve(charged, combination);
        // Only charged shots start the charged-shot flash, which replaces whatever glow was
        // running.
        if (charged)
            _charge.ChargedShotGlow = ChargedShotGlow.StartChargedShotFlash();

        // The first terrain pass uses the combination's wave flag. Only when it returns false are
        // the shot behaviour and launch velocity installed. Otherwise the shot stays counted and
        // placed without them, and its sound is still returned.
        if (!_terrainCollision.RunInitialBeamCollision(
            terrain,
            projectile,
            combination.HasWave))
        {
            SamusBeamShotBehaviors.Resolve(charged, combination).Fire(projectile);
            InitializePowerBeamVelocity(samus.ProjectileInheritance, projectile, _unauthoredFiring);
        }
        return new BeamShot(softSound);
    }

    /// <summary>Fires the hyper beam as a charged plasma shot with its own
    /// cooldown, glow and flare.</summary>
    internal BeamShot? TryFireHyperBeam(
        SamusTerrain terrain,
        SamusState samus,
        SamusBombProjectileSystem samusBombs)
    {
        // Same gate and provisional cooldown as TryFireBeam, but the aim always comes from the
        // pose; a handed transition shot is not consulted.
        if (_pool.ShotCount.Count >= 5 || samusBombs.CooldownTimer != 0)
            return null;

        samusBombs.SetSharedCooldown(1);
        _pool.ShotCount.CountShot();
        int place = _pool.PlaceForBeam();
        if (SamusPoseMetadata.ReadAimDirection(samus) is not SamusProjectileDirection direction)
        {
            _pool.ShotCount.TakeBackRefusedShot();
            return null;
        }

        // Always a charged plasma shot with a fixed damage of 1000. PicturedBeams below keeps the
        // equipped combination, so the picture can differ from the type.
        var occupant = _pool.OccupyWithBeam(
            place,
            SamusProjectileType.Beam(SamusBeamCombination.Plasma, charged: true),
            1000);
        occupant.Direction = direction;
        InitializePosition(samus, occupant);
        InteractionImmunity = UpdateCountdown.Lasting(ProjectileTimingDefinitions.BeamInteractionImmunity);
        samus.ChargingSound.Cancel();
        occupant.PicturedBeams = SamusBeamCombinations.Of(samus.EquippedBeams);
        var eraBeamSegment = SamusProjectileKinds.Animation(
            SamusProjectileSelection.BeamShot(SamusBeamCombination.Plasma, charged: true),
            occupant.Direction);
        occupant.Animation = SamusProjectilePlayback.Start(eraBeamSegment);
        occupant.Radius = SamusProjectilePlayback.InitialRadius(eraBeamSegment);
        // Runs as a wave shot, and its result is ignored: behaviour, velocity, cooldown, glow and
        // flare follow regardless.
        _terrainCollision.RunInitialBeamCollision(terrain, occupant, waveBeam: true);
        occupant.Install(SamusShotBehaviors.HyperBeam);
        InitializePowerBeamVelocity(samus.ProjectileInheritance, occupant, _unauthoredFiring);
        samusBombs.SetSharedCooldown(SamusProjectileCooldownDefinitions.HyperBeamShot);
        var hyperSoundCue = SamusProjectileSoundRouting.Resolve(
            charged: true,
            SamusBeamCombination.Plasma);
        // Only the hyper shot starts both a glow and the flare; TryFireBeam starts just the flash,
        // and only for charged shots.
        _charge.ChargedShotGlow = ChargedShotGlow.StartHyperBeamGlow();
        _charge.StartHyperBeamFlare();

        return new BeamShot(hyperSoundCue);
    }

    internal BeamShot? TryFireMissile(
        SamusState samus,
        GameplayAction controllerNewInput,
        GameplayAction controllerPreviousNewInput,
        SamusBombProjectileSystem samusBombs)
    {
        // The 32 bit must be set in this update's or the previous update's new input; whether
        // Shoot is held is not checked here.
        if ((((int)controllerNewInput | (int)controllerPreviousNewInput) & 32) == 0)
        {
            return null;
        }

        bool super = samus.SelectedHudItem == HudItem.SuperMissile;
        int loaded = super ? samus.SuperMissiles : samus.Missiles;
        // Super missiles stop at four counted shots and missiles at five, using the same count as
        // beams.
        int maximumMissileOccupancy = super ? 4 : 5;
        if (_pool.ShotCount.Count >= maximumMissileOccupancy ||
            samusBombs.CooldownTimer != 0)
        {
            return null;
        }

        // Set before the ammo check, so trying to fire with none loaded still starts this cooldown
        // of 1 while returning null.
        samusBombs.SetSharedCooldown(1);

        if (loaded == 0)
            return null;

        // No free place or no aim refuses the shot. The count has not been taken yet, so there is
        // nothing to give back, but the cooldown of 1 stays.
        if (_pool.FindFreePlace() is not int place ||
            SamusPoseMetadata.ReadAimDirection(samus) is not SamusProjectileDirection direction)
        {
            return null;
        }

        var type = SamusProjectileType.Of(super
            ? SamusProjectileFamily.SuperMissile
            : SamusProjectileFamily.Missile);
        var estate = SamusProjectileSelection.Missile(super);
        var projectile = _pool.Occupy(place, type, SamusProjectileDamage.Read(estate));
        projectile.Direction = direction;
        InitializePosition(samus, projectile);
        // Counted only after the place is occupied, unlike the beam paths, which count first and
        // take the count back on refusal.
        _pool.ShotCount.CountShot();
        InteractionImmunity = UpdateCountdown.Lasting(ProjectileTimingDefinitions.MissileInteractionImmunity);
        if (super) samus.SuperMissiles = CountsRunBelowZero.DecrementWrapping(samus.SuperMissiles);
        else samus.Missiles = CountsRunBelowZero.DecrementWrapping(samus.Missiles);

        projectile.Trail = UpdateCountdown.Lasting(4);
        projectile.PicturedBeams = SamusBeamCombinations.Of(samus.EquippedBeams);
        var missileSegment = SamusProjectileKinds.Animation(estate, projectile.Direction);
        projectile.Animation = SamusProjectilePlayback.Start(missileSegment);
        projectile.Radius = SamusProjectilePlayback.InitialRadius(missileSegment);

        // Both kinds start with ignition pending, each in its own shot-state type.
        if (super)
        {
            projectile.Install(
                SamusShotBehaviors.SuperMissile,
                new SuperMissileShotState(new SamusMissileIgnition.Pending(), 0));
        }
        else
        {
            projectile.Install(
                SamusShotBehaviors.Missile,
                new MissileShotState(new SamusMissileIgnition.Pending()));
        }

        samusBombs.SetSharedCooldown(super ? SamusProjectileCooldownDefinitions.SuperMissileShot : SamusProjectileCooldownDefinitions.MissileShot);
        // The HUD returns to Beam when the item was auto-cancelled, which also clears that mark,
        // or when this shot used the last round. The second check reads the live count, since
        // loaded was read before the decrement.
        if (samus.AutoCancelledItem is not null)
        {
            samus.SelectedHudItem = HudItem.Beam;
            samus.AutoCancelledItem = null;
        }
        else if ((super ? samus.SuperMissiles : samus.Missiles) == 0)
        {
            samus.SelectedHudItem = HudItem.Beam;
        }

        return new BeamShot(super
            ? SamusProjectileSoundRoutingDefinitions.SuperMissileRequest
            : SamusProjectileSoundRoutingDefinitions.MissileRequest);
    }

    /// <summary>
    /// Where a fired shot enters the room: Samus's position plus the muzzle
    /// offset for the aim, lifted by the pose's projectile height.
    /// </summary>
    internal static void InitializePosition(SamusState samus, SamusProjectileOccupant projectile)
    {
        // X is Samus's whole X plus the muzzle offset. Y is her whole Y plus the offset minus the
        // pose's projectile height, passed through OffRoomPlaces.Place. For example, Y 100, offset
        // Y -4 and height 8 give Place(88). Running poses and moonwalk aim-up poses select the
        // muzzle set read with true.
        int feetOffsetY = SamusPoseTraits.Of(samus.Pose).ProjectileHeight;
        var offset = SamusMuzzleOrigins.Read(
            SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Running ||
            SamusPoseTraits.IsIn(samus.Pose, SamusPoseFamily.MoonwalkAimUp),
            projectile.Direction);
        projectile.Position = projectile.Position.WithWhole(
            new Position16<RoomPixels>(
                samus.Position.X.Whole + offset.X,
                OffRoomPlaces.Place(
                    samus.Position.Y.Whole + offset.Y -
                    feetOffsetY)));
    }

    /// <summary>Sets the launch velocity from the cardinal or diagonal shot
    /// speed, or from the unauthored speed for combinations that cannot be
    /// equipped.</summary>
    internal static void InitializePowerBeamVelocity(
        ProjectileLaunchInheritance inheritance,
        SamusProjectileOccupant held,
        UnauthoredBeamFiring<SamusBeamCombination> unauthoredFiring)
    {
        // Diagonal aims take the diagonal speed and all others the cardinal one; combinations that
        // cannot be equipped ask the unauthored source, also keyed by diagonal.
        Ensure.NotNull(held, nameof(held));
        Ensure.NotNull(unauthoredFiring, nameof(unauthoredFiring));
        bool diagonal = SamusProjectileDirectionDefinitions.Axes(held.Direction).IsDiagonal;
        var combination = held.Type.BeamCombination;
        var estateSpeed = diagonal
            ? SamusProjectileMotionDefinitions.DiagonalSpeed
            : SamusProjectileMotionDefinitions.CardinalSpeed;
        var speed = combination.CanBeEquipped
            ? estateSpeed
            : unauthoredFiring.Speed(combination, diagonal);
        InitializeDirectionalVelocity(inheritance, held, speed);
    }

    internal static void InitializeDirectionalVelocity(
        ProjectileLaunchInheritance inheritance,
        SamusProjectileOccupant projectile,
        SignedEightEight baseSpeed)
    {
        // Fractions are cleared before the velocity is set, so the shot starts from its
        // whole-pixel position.
        projectile.Position = projectile.Position.WithoutFractions();
        projectile.Velocity = LaunchVelocity(inheritance, projectile.Direction, baseSpeed);
    }

    internal static PixelVelocity<RoomPixels> LaunchVelocity(
        ProjectileLaunchInheritance inheritance,
        SamusProjectileDirection direction,
        SignedEightEight baseSpeed)
    {
        Ensure.NotNull(inheritance, nameof(inheritance));
        var axes = SamusProjectileDirectionDefinitions.Axes(direction);
        // On each axis the base speed combines with the inherited velocity for that direction:
        // left and up subtract it, right and down add it, and a missing axis gives zero. For
        // example, aiming right with 1.5 inherited and a base of 4.0 gives 5.5. Up uses
        // RisingLaunchVelocity instead, so 0 - 4.0 gives -4.0 when it returns zero. An undefined
        // enum value throws.
        var horizontal = axes.Horizontal switch
        {
            null => SignedEightEight.Zero,
            HorizontalDirection.Left => inheritance.InheritedVelocity(HorizontalDirection.Left) - baseSpeed,
            HorizontalDirection.Right => inheritance.InheritedVelocity(HorizontalDirection.Right) + baseSpeed,
            _ => throw new InvalidOperationException(
                $"Undefined horizontal direction {axes.Horizontal}."),
        };
        var vertical = axes.Vertical switch
        {
            null => SignedEightEight.Zero,
            VerticalDirection.Up => inheritance.RisingLaunchVelocity() - baseSpeed,
            VerticalDirection.Down => inheritance.InheritedVelocity(VerticalDirection.Down) + baseSpeed,
            _ => throw new InvalidOperationException(
                $"Undefined vertical direction {axes.Vertical}."),
        };

        return new PixelVelocity<RoomPixels>(horizontal, vertical);
    }

    /// <summary>
    /// True while the immunity started by the latest launch is still counting down.
    /// </summary>
    public bool SuppressesInteraction => InteractionImmunity.IsRunning;

    public void CountInteractionImmunityDown()
    {
        InteractionImmunity.Step();
    }
}
