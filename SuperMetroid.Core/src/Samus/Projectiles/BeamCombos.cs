/*
 * Runs the Power Bomb special attacks of the four beam combinations. TryActivateCombo spends the
 * Power Bomb cost and fills the particles' shot places. For each particle it installs a
 * combination-specific behavior and state, then starts the animation. Each Step method takes one
 * particle with the state its combination installed. It places the particle relative to Samus's
 * current position, advances the ring or flight state, clears the particle once it is spent, has
 * left the view or has run out its lifetime, and may return a sound. Most steps that keep a
 * particle alive also reapply a two-update shared cooldown and clear the beam charge count. The
 * Space-Time overwrite is a separate per-shot hook, keyed on animation beat and shot place.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using static SuperMetroid.Core.Compatibility.SpecialAttackReplacesFirstShots;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Starts and steps the beam combinations' special-attack particles (Wave, Ice, Spazer and Plasma) and applies the
/// Space-Time progression overwrite.
/// </summary>
internal sealed partial class BeamCombos : IStateGraphNode
{
    /// <summary>
    /// Used to clear particles. _charge is cleared on live steps, _pool supplies places and the
    /// Spazer partner's holder, and _trails spawns trail particles.
    /// </summary>
    private readonly ProjectileAnimation _animation;
    private readonly BeamChargeState _charge;
    private readonly SamusShotPool _pool;
    private readonly ProjectileTrails _trails;
    private readonly SpaceTimeProgressionOverwrite<SamusProjectileSegmentBeat, ProgressionOverwrite>
        _spaceTimeOverwrite;

    internal BeamCombos(
        ProjectileAnimation animation,
        BeamChargeState charge,
        SamusShotPool pool,
        ProjectileTrails trails,
        SpaceTimeProgressionOverwrite<SamusProjectileSegmentBeat, ProgressionOverwrite> spaceTimeOverwrite)
    {
        _animation = animation;
        _charge = charge;
        _pool = pool;
        _trails = trails;
        _spaceTimeOverwrite = Ensure.NotNull(spaceTimeOverwrite);
    }

    /// <summary>
    /// Activates the equipped beam combination's special attack while Power Bombs are selected: spends its Power
    /// Bomb cost, spawns its spreading particles, sets the shared cooldown and picks the activation sound.
    /// Returns whether the combination has a special attack; a combination that cannot be equipped throws.
    /// </summary>
    internal bool TryActivateCombo(SamusState samus, SamusBombProjectileSystem shared, out SoundEffectId? sound)
    {
        Ensure.NotNull(samus);
        Ensure.NotNull(shared);
        sound = null;
        // The special attack goes through the Power Bomb selection; with any other item selected
        // this returns false with no sound and leaves Power Bombs, the HUD and the auto-cancelled
        // item untouched.
        if (samus.SelectedHudItem != HudItem.PowerBomb)
        {
            return false;
        }

        var beam = SamusBeamCombinations.Of(samus.EquippedBeams);
        if (!beam.CanBeEquipped)
        {
            throw new NotSupportedException(
                "A Spazer and Plasma special attack runs the game's live state as code; reproducing it needs full memory and processor emulation, which is outside the emulation scope limit (#1500).");
        }

        // The cost is taken before checking whether the combination has a special attack and is
        // clamped at zero, so with 1 bomb and a cost of 2 the count becomes 0 and the attack still
        // proceeds.
        samus.PowerBombs = Math.Max(0, samus.PowerBombs - SamusComboMechanics.GetPowerBombCost(beam));
        // A null kind means no special attack: no particles, cooldown or sound, and the method
        // returns false, though the cost, HUD fallback and auto-cancel reset below still apply.
        var comboKind = SamusComboMechanics.ComboKind(beam);
        if (comboKind is { } kind)
        {
            // Occupies each particle's shot place in InPlaceOrder, fixing its type and damage now;
            // the resulting part/shot pairs are iterated below and handed to the installs so
            // Spazer can find its partner.
            var comboParticles = SpecialAttackReplacesFirstShots.ParticleShots(
                SpecialAttackParticleDefinitions.InPlaceOrder,
                part => part.ShotPlace,
                part => OccupyComboShot(
                    _pool,
                    part.ShotPlace,
                    ParticleType(kind, part, beam),
                    ParticleShotKind(kind, part, beam)));

            // Facing picks the orbit turn, which only the Ice and Plasma states use.
            var orbitTurn = samus.IsFacing(SamusFacingDirection.Right)
                ? BeamComboDefinitions.OrbitTurnOn
                : BeamComboDefinitions.OrbitTurnBack;
            foreach (var (part, held) in comboParticles)
            {
                var projectile = held.Projectile;
                var shotKind = ParticleShotKind(kind, part, beam);
                held.PicturedBeams = beam;
                // Set before StartComboShot, whose direction-based animation applies to Ice's
                // charged shots and Spazer's trail echoes; Spazer particles start down-left, all
                // others up-right.
                held.Direction = kind == SamusComboKind.Spazer
                    ? SamusProjectileDirection.DownFacingLeft
                    : SamusProjectileDirection.UpFacingRight;
                // Runs after every place is occupied, because the Spazer install searches the
                // complete particle list for its partner.
                ParticleInstalls[kind](held, part, orbitTurn, comboParticles);
                if (kind is SamusComboKind.Wave or SamusComboKind.Ice || (kind == SamusComboKind.Spazer && part.SpazerTrail))
                {
                    // Wave, Ice and Spazer's trail particles start with a four-update trail
                    // countdown; Plasma and Spazer's other particles get none here.
                    held.Trail = UpdateCountdown.Lasting(4);
                }

                if (kind is SamusComboKind.Wave or SamusComboKind.Spazer)
                {
                    // Wave and Spazer positions start on whole pixels; Wave then replaces the
                    // whole part with Samus's position plus the part's WaveStart, each axis passed
                    // through OffRoomPlaces.Place.
                    held.Position = projectile.Position.WithoutFractions();
                }

                if (kind == SamusComboKind.Wave)
                {
                    held.Position = projectile.Position.WithWhole(new Position16<RoomPixels>(
                        OffRoomPlaces.Place(samus.Position.X.Whole + part.WaveStart.X),
                        OffRoomPlaces.Place(samus.Position.Y.Whole + part.WaveStart.Y)));
                }

                StartComboShot(held, shotKind);
            }

            // The special-attack count equals the number of particles actually occupied.
            _pool.ShotCount.CountSpecialAttack(comboParticles.Count);
            // The first cooldown is the combination's charged-shot cooldown; the steps later hold
            // it at 2 per update.
            shared.SetSharedCooldown(
                SamusProjectileCooldowns.Read(beam, BeamShotCooldowns.Shot.Charged));
            sound = BeamComboDefinitions.ActivationSounds[kind];
        }

        // Running out of Power Bombs, including through this attack's cost, moves the HUD
        // selection back to the beam.
        if (samus.PowerBombs == 0)
        {
            samus.SelectedHudItem = HudItem.Beam;
        }

        samus.AutoCancelledItem = null;
        return comboKind.HasValue;
    }

    /// <summary>
    /// Each combination's behavior install for one spreading particle.
    /// </summary>
    private static IdentityTable<SamusComboKind, Action<SamusProjectileOccupant, SpecialAttackParticle,
        TrigonometryAngle, IReadOnlyList<ParticleShot<SpecialAttackParticle, SamusProjectileOccupant>>>> ParticleInstalls
    {
        // Built once on first use. The Spazer entry pairs each particle with the single other
        // particle sharing its SpazerTurn; Single throws if there is no such particle or more than
        // one. Its turn step is SpazerCirclingTurn, signed by that rotation.
        get => field ??= new(
                new Dictionary<SamusComboKind, Action<SamusProjectileOccupant, SpecialAttackParticle,
                    TrigonometryAngle, IReadOnlyList<ParticleShot<SpecialAttackParticle, SamusProjectileOccupant>>>>
                {
                    [SamusComboKind.Wave] = static (held, part, _, _) => held.Install(
                        SamusShotBehaviors.WaveSpecialAttack, new WaveParticleState(part)),
                    [SamusComboKind.Ice] = static (held, part, orbitTurn, _) => held.Install(
                        SamusShotBehaviors.IceSpecialAttackInward, new IceParticleState(part, orbitTurn)),
                    [SamusComboKind.Spazer] = static (held, part, _, particles) => held.Install(
                        SamusShotBehaviors.SpazerSpecialAttack,
                        new SpazerParticleState(part, SpazerTurn(part.SpazerTurn, BeamComboDefinitions.SpazerCirclingTurn),
                            particles.Single(other => !ReferenceEquals(other.Shot, held)
                                && other.Part.SpazerTurn == part.SpazerTurn).Shot.Projectile)),
                    [SamusComboKind.Plasma] = static (held, part, orbitTurn, _) => held.Install(
                        SamusShotBehaviors.PlasmaSpecialAttack, new PlasmaParticleState(part, orbitTurn)),
                });
    }

    /// <summary>
    /// Resolves the projectile kind used for both damage and animation: a charged shot uses the
    /// charged beam shot of the type's combination, an echo shot its echo, and a combo shot carries
    /// its kind directly.
    /// </summary>
    private static SamusProjectileKind ComboShotKind(
        SamusProjectileType type,
        BeamComboShotKind shotKind) => shotKind switch
        {
            BeamComboShotKind.ChargedShot => SamusProjectileSelection.BeamShot(type.BeamCombination, charged: true),
            BeamComboShotKind.EchoShot echo => SamusProjectileSelection.Echo(echo.Echo),
            BeamComboShotKind.ComboShot combo => combo.Particles,
            _ => throw new ArgumentOutOfRangeException(nameof(shotKind), shotKind, "Undefined combo shot kind."),
        };

    /// <summary>
    /// Occupies a shot place with a combo shot of the given type and kind, with the kind's damage.
    /// </summary>
    internal static SamusProjectileOccupant OccupyComboShot(
        SamusShotPool pool,
        int place,
        SamusProjectileType type,
        BeamComboShotKind shotKind)
    {
        Ensure.NotNull(pool);
        // Damage is fixed from the kind at occupy time; after a type change InitializeComboShot
        // reads it again.
        return pool.Occupy(place, type, SamusProjectileDamage.Read(ComboShotKind(type, shotKind)));
    }

    /// <summary>
    /// One spreading combo particle's type: <see cref="SamusProjectileType.EchoOf"/>
    /// <see cref="SamusBeamEcho.SpazerComboTrail"/> for Spazer's particles while
    /// <see cref="SpecialAttackParticle.SpazerTrail"/>, the charged beam combination otherwise.
    /// </summary>
    private static SamusProjectileType ParticleType(
        SamusComboKind kind,
        SpecialAttackParticle part,
        SamusBeamCombination beam) =>
        kind == SamusComboKind.Spazer && part.SpazerTrail
            ? SamusProjectileType.EchoOf(SamusBeamEcho.SpazerComboTrail)
            : SamusProjectileType.Beam(beam, charged: true);

    /// <summary>
    /// One spreading combo particle's shot kind: <see cref="BeamComboShotKind.Charged"/> for Ice, the Spazer trail
    /// echo for Spazer's trail particles, and the combination's special-attack particles otherwise.
    /// </summary>
    private static BeamComboShotKind ParticleShotKind(
        SamusComboKind kind,
        SpecialAttackParticle part,
        SamusBeamCombination beam) => kind switch
        {
            SamusComboKind.Ice => BeamComboShotKind.Charged,
            SamusComboKind.Spazer when part.SpazerTrail => new BeamComboShotKind.EchoShot(SamusBeamEcho.SpazerComboTrail),
            _ => new BeamComboShotKind.ComboShot(SamusProjectileSelection.SpecialAttackParticles(beam)),
        };

    /// <summary>
    /// Reads the combo shot's damage for its current type and restarts its animation through
    /// <see cref="StartComboShot"/>.
    /// </summary>
    internal static void InitializeComboShot(SamusProjectileOccupant held, BeamComboShotKind shotKind)
    {
        // Must run after the shot's Type is changed, since the kind and thus damage and animation
        // are derived from the current type.
        held.Damage = SamusProjectileDamage.Read(ComboShotKind(held.Type, shotKind));
        StartComboShot(held, shotKind);
    }

    /// <summary>
    /// Starts the combo shot's animation: the sole animation for combination particles, the shot direction's
    /// animation otherwise; charged shots also take the animation's initial radius.
    /// </summary>
    internal static void StartComboShot(SamusProjectileOccupant held, BeamComboShotKind shotKind)
    {
        var projectile = held.Projectile;
        var kind = ComboShotKind(held.Type, shotKind);
        // Combination particles use their sole animation whatever the direction; charged and echo
        // shots depend on the direction set beforehand.
        var segment = shotKind is BeamComboShotKind.ComboShot
            ? SamusProjectileKinds.SoleAnimation(kind)
            : SamusProjectileKinds.Animation(kind, projectile.Direction);
        held.Animation = SamusProjectilePlayback.Start(segment);
        // Only charged shots take the segment's initial radius; other shots keep their current
        // radius.
        if (shotKind is BeamComboShotKind.ChargedShot)
        {
            held.Radius = SamusProjectilePlayback.InitialRadius(segment);
        }
    }

    /// <returns>The Ice special attack's end sound when the particle is spent or its orbit ends, otherwise null.</returns>
    internal SoundEffectId? StepIceOrbit(
        SamusState samus, SamusProjectileOccupant held, IceParticleState ice, SamusBombProjectileSystem shared)
    {
        var projectile = held.Projectile;
        // A spent particle is cleared but still reports the end sound.
        if (projectile.IsSpent)
        {
            _animation.ClearProjectile(projectile);
            return SamusSound.IceSpecialAttackEnd;
        }

        StepTrail(held);
        var offset = SamusComboMechanics.GetSineOffset(ice.Angle, ice.Radius);
        // X and Y are placed from Samus's current position each step, so the orbit follows her as
        // she moves.
        held.Position = projectile.Position.WithWholeX(samus.Position.X.Whole + offset.X);
        held.Position = projectile.Position.WithWholeY(samus.Position.Y.Whole + offset.Y);
        ice.Turn();
        SoundEffectId? sound = null;
        // When the lifetime countdown reports its end, the same state is moved to the outward
        // behavior with radius 40, and StepIceSpread takes over.
        if (ice.Lifetime.Count())
        {
            held.Install(SamusShotBehaviors.IceSpecialAttackOutward, ice);
            ice.Radius = 40;
            sound = SamusSound.IceSpecialAttackEnd;
        }

        // Reapplied every orbit step so ordinary firing and charging stay blocked while particles
        // orbit.
        shared.SetSharedCooldown(2);
        _charge.ClearCount();
        return sound;
    }

    internal void StepIceSpread(
        SamusState samus, SamusProjectileOccupant held, IceParticleState ice, SamusBombProjectileSystem shared,
        Position16<RoomPixels> camera)
    {
        var projectile = held.Projectile;
        if (projectile.IsSpent)
        {
            _animation.ClearProjectile(projectile);
            return;
        }

        // Each axis is tested against the view right after it is placed, X before Y.
        StepTrail(held);
        var offset = SamusComboMechanics.GetSineOffset(ice.Angle, ice.Radius);
        held.Position = projectile.Position.WithWholeX(samus.Position.X.Whole + offset.X);
        // Testing X before Y is placed means a particle leaving sideways is removed with its Y
        // left from the previous step.
        if (LeftViewHorizontally(held, camera))
        {
            _animation.ClearProjectile(projectile);
            return;
        }

        held.Position = projectile.Position.WithWholeY(samus.Position.Y.Whole + offset.Y);
        if (LeftViewVertically(held, camera))
        {
            _animation.ClearProjectile(projectile);
            return;
        }

        ice.Turn();
        // The ring widens by 8 each step through ComboRingCollapse.Grown, so spread particles move
        // outward until they leave the view or are spent.
        ice.Radius = ComboRingCollapse.Grown(ice.Radius, 8);
        shared.SetSharedCooldown(2);
        _charge.ClearCount();
    }

    /// <summary>
    /// Spawns a trail particle each time the shot's trail countdown elapses.
    /// </summary>
    private void StepTrail(SamusProjectileOccupant held)
    {
        // Spawns a trail whenever the projectile's four-update trail countdown elapses.
        if (held.Projectile.CountsDownToTrail(4))
        {
            _trails.SpawnTrail(held);
        }
    }

    private static bool LeftViewHorizontally(
        SamusProjectileOccupant held,
        Position16<RoomPixels> camera)
    {
        var offset = CameraPastRoomEdge.FromCamera(held.Projectile.Position.X.Whole, camera.X);
        // Kept while the camera-relative X is in -32 through 287, a 320-pixel band that starts 32
        // pixels before the camera.
        return offset is < -32 or >= 288;
    }

    private static bool LeftViewVertically(
        SamusProjectileOccupant held,
        Position16<RoomPixels> camera)
    {
        var offset = CameraPastRoomEdge.FromCamera(held.Projectile.Position.Y.Whole, camera.Y);
        // Kept while the camera-relative Y is in 16 through 255.
        return offset is < 16 or >= 256;
    }

    private IdentityTable<PlasmaRingPhase, Action<SamusProjectileOccupant, Position16<RoomPixels>, PlasmaParticleState>>
        StepPlasmaComboForPlasmaRingPhase
    {
        // An instance property, because the FinalExpansion entry clears projectiles through
        // _animation. Traced: the radius grows by 4 until it reaches 192, then shrinks by 4 until
        // it is below 45, then grows by 4 with no limit. In that last phase the particle ends only
        // on leaving the view or being spent. A phase change takes effect on the next step, since
        // the table is read once per call.
        get => field ??= new(new Dictionary<
            PlasmaRingPhase, Action<SamusProjectileOccupant, Position16<RoomPixels>, PlasmaParticleState>>
        {
            [PlasmaRingPhase.Expanding] = static (_, _, ring) =>
            {
                ring.Radius = ComboRingCollapse.Grown(ring.Radius, 4);
                if (ring.Radius >= 192)
                {
                    ring.Phase = PlasmaRingPhase.Contracting;
                }
            },

            [PlasmaRingPhase.Contracting] = static (_, _, ring) =>
            {
                ring.Radius = ComboRingCollapse.Grown(ring.Radius, -4);
                if (ring.Radius < 45)
                {
                    ring.Phase = PlasmaRingPhase.FinalExpansion;
                }
            },

            [PlasmaRingPhase.FinalExpansion] = (held, camera, ring) =>
            {
                if (LeftViewHorizontally(held, camera) || LeftViewVertically(held, camera))
                {
                    _animation.ClearProjectile(held.Projectile);
                    return;
                }

                ring.Radius = ComboRingCollapse.Grown(ring.Radius, 4);
            },
        });
    }

    internal void StepPlasmaCombo(
        SamusState samus, SamusProjectileOccupant held, PlasmaParticleState ring, SamusBombProjectileSystem shared,
        Position16<RoomPixels> camera)
    {
        var projectile = held.Projectile;
        if (projectile.IsSpent)
        {
            _animation.ClearProjectile(projectile);
            return;
        }

        // Set before placement, so the cooldown also holds on a step where FinalExpansion removes
        // the particle.
        shared.SetSharedCooldown(2);
        _charge.ClearCount();
        var offset = SamusComboMechanics.GetSineOffset(ring.Angle, ring.Radius);
        // The particle is placed with the current radius before the phase step changes it, so a
        // new radius first shows on the next step; the FinalExpansion view test uses this fresh
        // position.
        held.Position = projectile.Position.WithWhole(new Position16<RoomPixels>(
            OffRoomPlaces.Place(offset.X + samus.Position.X.Whole),
            OffRoomPlaces.Place(offset.Y + samus.Position.Y.Whole)));
        ring.Turn();
        StepPlasmaComboForPlasmaRingPhase[ring.Phase](held, camera, ring);
    }

    /// <summary>
    /// Applies the Space-Time progression overwrite defined for the shot's current animation beat and place, if
    /// the shot has a sprite, a running animation and such an overwrite.
    /// </summary>
    internal void RunSpaceTimeProgressionOverwrite(SharedGameState progression, SamusProjectileOccupant held)
    {
        var shot = held.Projectile;
        Ensure.NotNull(progression);
        Ensure.NotNull(shot);
        // Shots without a sprite or running playback are left unchanged.
        if (shot.Sprite is null || shot.Playback is not { } playback)
        {
            return;
        }

        // A null lookup means no overwrite for this beat and place, and progression is untouched.
        if (_spaceTimeOverwrite.For(SamusProjectilePlayback.BeatOf(playback), shot.Place) is { } overwrite)
        {
            progression.Overwrite(overwrite);
        }
    }

    /// <returns>The Spazer special attack's end sound when a voicing particle reaches the point, otherwise null.</returns>
    internal SoundEffectId? StepSpazerCombo(
        SamusState samus, SamusProjectileOccupant held, SpazerParticleState spazer, SamusBombProjectileSystem shared,
        int cameraY)
    {
        var projectile = held.Projectile;
        if (projectile.IsSpent)
        {
            // The partner is read before clearing. Unless this particle is falling, the holder of
            // the partner's place is cleared too, so paired particles vanish together while a
            // falling one ends alone.
            var partner = spazer.Partner;
            _animation.ClearProjectile(projectile);
            if (spazer.Phase != SpazerComboPhase.Falling)
            {
                _animation.ClearProjectile(_pool.HolderOfPlaceOf(partner));
            }

            return null;
        }

        // Trails are spawned only while the state's LeavesTrails is set.
        if (spazer.LeavesTrails)
        {
            StepTrail(held);
        }

        switch (spazer.Phase)
        {
            case SpazerComboPhase.Orbiting:
                // Placement comes before the phase change, so the 114-pixel lift from
                // PlaceSpazerParticle first applies on the following step.
                PlaceSpazerParticle(samus, held, spazer);
                spazer.Turn();
                // Exact equality means the switch happens only if the turn steps land on HalfTurn.
                if (spazer.Angle == TrigonometryAngle.HalfTurn)
                {
                    spazer.Radius = 160;
                    spazer.TurnPerUpdate = SpazerTurn(spazer.Part.SpazerTurn, BeamComboDefinitions.SpazerFlyingTurn);
                    held.Direction = SamusProjectileDirection.UpFacingRight;
                    held.FlyOn();
                    spazer.Phase = SpazerComboPhase.FlyingUpTowardsPoint;
                }

                break;

            case SpazerComboPhase.FlyingUpTowardsPoint:
                PlaceSpazerParticle(samus, held, spazer);
                // A particle within 16 pixels of the camera's top, or above it, starts falling at
                // once.
                if (CameraPastRoomEdge.FromCamera(projectile.Position.Y.Whole, cameraY) < 16)
                {
                    BeginSpazerFall(held, spazer);
                }
                else
                {
                    spazer.Turn();
                    spazer.Radius -= 5;
                    // From 160, losing 5 per step, the radius reaches 0 after 32 steps. The turn
                    // then reverses and the angle flips by a half turn, so the particle flies away
                    // from the point.
                    if (spazer.Radius == 0)
                    {
                        spazer.TurnPerUpdate =
                            TrigonometryAngle.Zero - SpazerTurn(spazer.Part.SpazerTurn, BeamComboDefinitions.SpazerFlyingTurn);
                        spazer.Angle += TrigonometryAngle.HalfTurn;
                        spazer.Phase = SpazerComboPhase.FlyingUpAwayFromPoint;
                        shared.SetSharedCooldown(2);
                        _charge.ClearCount();
                        // This early return skips the shared tail, so the cooldown and charge
                        // reset are done just above.
                        return spazer.Part.VoicesSpazerConvergence ? SamusSound.SpazerSpecialAttackEnd : null;
                    }
                }

                break;

            case SpazerComboPhase.FlyingUpAwayFromPoint:
                PlaceSpazerParticle(samus, held, spazer);
                if (CameraPastRoomEdge.FromCamera(projectile.Position.Y.Whole, cameraY) < 16)
                {
                    BeginSpazerFall(held, spazer);
                }
                else
                {
                    spazer.Turn();
                    spazer.Radius += 5;
                    // Growing from 0 by 5, the radius reaches 100, the first value of at least 96,
                    // on the 20th step, and the fall begins unless the top edge triggered it
                    // first.
                    if (spazer.Radius >= 96)
                    {
                        BeginSpazerFall(held, spazer);
                    }
                }

                break;

            default:
                // The falling branch moves 8 pixels down per step and clears the particle once it
                // is 248 or more below the camera, returning without the cooldown.
                held.Position += new Offset16<RoomPixels>(0, 8);
                if (CameraPastRoomEdge.FromCamera(projectile.Position.Y.Whole, cameraY) >= 248)
                {
                    _animation.ClearProjectile(projectile);
                    return null;
                }

                break;
        }

        shared.SetSharedCooldown(2);
        _charge.ClearCount();
        return null;
    }

    /// <summary>
    /// Clockwise keeps the step; counterclockwise negates it by subtracting from Zero.
    /// </summary>
    private static TrigonometryAngle SpazerTurn(RotationDirection turn, TrigonometryAngle by) => turn switch
    {
        RotationDirection.Clockwise => by,
        RotationDirection.Counterclockwise => TrigonometryAngle.Zero - by,
        _ => throw new ArgumentOutOfRangeException(nameof(turn), turn, "Undefined RotationDirection."),
    };

    /// <summary>
    /// Places the particle on its circle around Samus's position; once it no longer orbits, the circle sits
    /// 114 pixels higher.
    /// </summary>
    private static void PlaceSpazerParticle(
        SamusState samus, SamusProjectileOccupant held, SpazerParticleState spazer)
    {
        var projectile = held.Projectile;
        var offset = SamusComboMechanics.GetSineOffset(spazer.Angle, spazer.Radius);
        // Orbiting uses Samus's position as the center; the flying and falling phases lift the
        // center by 114 pixels.
        var footOffset = spazer.Phase == SpazerComboPhase.Orbiting ? 0 : 114;
        held.Position = projectile.Position.WithWhole(new Position16<RoomPixels>(
            OffRoomPlaces.Place(samus.Position.X.Whole + offset.X),
            OffRoomPlaces.Place(samus.Position.Y.Whole + offset.Y - footOffset)));
    }

    /// <summary>
    /// The falling particle steps 16 pixels sideways toward its fall side, turns downward with a fresh trail
    /// countdown, and a particle that was not already a trail becomes the Spazer trail echo.
    /// </summary>
    private static void BeginSpazerFall(SamusProjectileOccupant held, SpazerParticleState spazer)
    {
        var projectile = held.Projectile;
        // TowardDirection.Toward gives the 16-pixel side step its sign from the part's
        // FallSideStep.
        held.Position = projectile.Position.WithWholeX(
            projectile.Position.X.Whole + TowardDirection.Toward(16, spazer.Part.FallSideStep));
        held.Direction = SamusProjectileDirection.DownFacingLeft;
        held.FlyOn();
        held.Trail = UpdateCountdown.Lasting(4);
        spazer.Phase = SpazerComboPhase.Falling;
        // A trail particle keeps its type; any other becomes the trail echo, with damage and
        // animation reinitialized after Type is set.
        if (!spazer.Part.SpazerTrail)
        {
            held.Type = SamusProjectileType.EchoOf(SamusBeamEcho.SpazerComboTrail);
            InitializeComboShot(held, new BeamComboShotKind.EchoShot(SamusBeamEcho.SpazerComboTrail));
        }
    }

    /// <returns>
    /// The removal sound when the particle ends, the pulse sound when a voicing particle's horizontal direction
    /// flips, otherwise null.
    /// </returns>
    internal SoundEffectId? StepWaveCombo(
        SamusState samus, SamusProjectileOccupant held, WaveParticleState wave, SamusBombProjectileSystem shared)
    {
        var projectile = held.Projectile;
        if (projectile.IsSpent)
        {
            _animation.ClearProjectile(projectile);
            return BeamComboDefinitions.WaveRemovalStop;
        }

        // Reaching the end of the lifetime removes the particle with the same sound as being
        // spent.
        if (wave.Lifetime.Count())
        {
            _animation.ClearProjectile(projectile);
            return BeamComboDefinitions.WaveRemovalStop;
        }

        // The X velocity from before this step's acceleration is kept to detect a direction flip
        // for the pulse sound.
        var facing = projectile.Velocity.X;
        StepTrail(held);
        // Each axis accelerates on its own by the sign of the room-edge-aware distance between
        // Samus and the particle. X velocity and position are updated before Y.
        held.Velocity = projectile.Velocity.WithX(AccelerateWaveAxis(
            projectile.Velocity.X, DistanceAcrossRoomEdge.Apart(samus.Position.X.Whole, projectile.Position.X.Whole)));
        held.Position = projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
        held.Velocity = projectile.Velocity.WithY(AccelerateWaveAxis(
            projectile.Velocity.Y, DistanceAcrossRoomEdge.Apart(samus.Position.Y.Whole, projectile.Position.Y.Whole)));
        held.Position = projectile.Position.AdvanceY(projectile.Velocity.Y.ToSixteenSixteenDelta());
        shared.SetSharedCooldown(2);
        _charge.ClearCount();
        return wave.Part.VoicesWavePulse && facing.IsNegative != projectile.Velocity.X.IsNegative
            ? BeamComboDefinitions.WavePulseSound
            : null;
    }

    private static SignedEightEight AccelerateWaveAxis(SignedEightEight speed, int targetDelta)
    {
        if (targetDelta < 0)
        {
            // A negative delta lowers the speed by WaveAcceleration unless it is already at or
            // below the negative limit. The check comes before the change, so the speed can pass
            // the limit by up to one acceleration step.
            return speed > -BeamComboDefinitions.WaveSpeedLimit ? speed - BeamComboDefinitions.WaveAcceleration : speed;
        }

        // A zero or positive delta raises the speed on the same terms, so zero distance still
        // pushes toward positive.
        return speed < BeamComboDefinitions.WaveSpeedLimit ? speed + BeamComboDefinitions.WaveAcceleration : speed;
    }
}
