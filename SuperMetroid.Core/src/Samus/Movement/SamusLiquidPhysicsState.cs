/*
 * Tracks the room's liquid kind and surface line for Samus and, on each animation frame, decides
 * whether her boundaries are in water, lava or acid, or air, which drives her extra animation
 * delay, splash, bubble, dust and spray particles, sounds and periodic liquid damage. ConfigureFor
 * turns the overlay state into a RoomLiquidReading and sends it through a per-type table to
 * ConfigureWater, ConfigureLavaAcid or ConfigureNonLiquidRoomFx, which set FxType and Surface.
 * PrepareAnimationFrame compares this frame's medium with MediumLastEntered to detect the frames
 * on which Samus enters or leaves water. The shared EffectWaits object gates bubbles and spray:
 * spawns hold a wait for the lifetime of a particle, and other paths release it. A boundary counts
 * as submerged only when it lies strictly below the surface line.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Reports which liquid Samus is in this frame, read from the room-FX overlay state the
/// physics resolver has already placed ahead of it. <see cref="ConfigureFor"/> settles the
/// overlay's buffered settings when they take effect: each <see cref="RoomFxType"/> maps to
/// its own settle through <see cref="ConfigureForForRoomFxType"/>, water, lava and acid each
/// keep their surface, and every other type falls back to <see cref="ConfigureNonLiquidRoomFx"/>.
/// </summary>
public sealed partial class SamusLiquidPhysicsState : IStateGraphNode
{
    /// <summary>
    /// Built lazily per instance, because its entries call instance methods that write FxType and
    /// Surface.
    /// </summary>
    private IdentityTable<RoomFxType, Action<RoomLiquidReading>>? _configureForForRoomFxType;
    /// <summary>
    /// Static, lazily built maps from each narrowed case enum back to its RoomFxType; they hold no
    /// instance state.
    /// </summary>
    private static IdentityTable<WaterRoomFx, RoomFxType>? _waterRoomFxTypes;
    private static IdentityTable<DryRoomFx, RoomFxType>? _dryRoomFxTypes;
    private static IdentityTable<LavaAcidRoomFx, RoomFxType>? _lavaAcidRoomFxTypes;
    /// <summary>
    /// Particle pool that every spawn in this class writes to; Clear empties it.
    /// </summary>
    private readonly SamusParticles _particles;
    /// <summary>
    /// Receives lava and acid damage each frame Samus is below such a surface; Clear resets it.
    /// </summary>
    private readonly SamusPeriodicDamage _periodicDamage;
    /// <summary>
    /// Built per instance because the rain entry reads this instance's FxType.
    /// </summary>
    private IdentityTable<RoomGroundWetness, Func<SamusState, bool>>? _wetnessTests;

    internal SamusLiquidPhysicsState(
        BreathBubbleAndLavaSprayWaits effectWaits,
        SamusParticles particles,
        GameplaySoundRequests audioRequests,
        SamusPeriodicDamage periodicDamage)
    {
        // Every dependency must be non-null; the instance holds on to each one for its whole life.
        AudioRequests = Ensure.NotNull(audioRequests, nameof(audioRequests));
        _periodicDamage = Ensure.NotNull(periodicDamage, nameof(periodicDamage));
        EffectWaits = Ensure.NotNull(effectWaits, nameof(effectWaits));
        _particles = Ensure.NotNull(particles, nameof(particles));
    }

    /// <summary>
    /// Carries the bubble and spray waits: HoldBubbles and HoldSpray start a wait, ReleaseBubbles
    /// and ReleaseSpray end it, and BubbleCanForm and SprayCanStart gate new spawns.
    /// </summary>
    public BreathBubbleAndLavaSprayWaits EffectWaits { get; }

    internal GameplaySoundRequests AudioRequests { get; }

    /// <summary>
    /// None whenever there is no live surface, including for water, lava or acid rooms whose
    /// overlay surface was negative.
    /// </summary>
    internal SamusLiquidSurface Surface
    {
        get;
        set;
    } = SamusLiquidSurface.None;

    // The room FX type the last configuration settled on; together with Surface it drives the
    // per-tick liquid behaviour below.
    public RoomFxType FxType
    {
        get;
        internal set;
    } = RoomFxType.None;

    /// <summary>
    /// Non-null for any water surface, including one still ignored until enabled; the air-bubble
    /// test reads it directly.
    /// </summary>
    public int? WaterSurfaceY
    { get { return Surface is SamusLiquidSurface.Water w ? w.Line : null; } }

    public int? LavaAcidSurfaceY
    { get { return Surface is SamusLiquidSurface.LavaOrAcid la ? la.Line : null; } }

    /// <summary>
    /// The line a diving splash is placed at: the water surface as an off-room place, or the
    /// absent-surface splash place when there is no water surface.
    /// </summary>
    internal int UntestedWaterSurfaceLine
    { get { return WaterSurfaceY is int y ? OffRoomPlaces.Place(y) : AbsentWaterSurfaceLine.SplashPlace; } }

    /// <summary>
    /// Remembers the medium from the previous PrepareAnimationFrame, so a change to or from Water
    /// can be detected as an edge; Clear resets it to Air.
    /// </summary>
    public SamusLiquidMedium MediumLastEntered
    {
        get;
        internal set;
    } = SamusLiquidMedium.Air;

    /// <summary>
    /// Example: an overlay of type Water with a surface of -1 leaves FxType at Water but Surface at
    /// None, so every boundary reads as air.
    /// </summary>
    public void ConfigureFor(RoomFxOverlayState fx)
    {
        Ensure.NotNull(fx, nameof(fx));
        // The handler is chosen by type first; lava and acid handlers use the surface, and dry
        // types discard the whole reading.
        Action<RoomLiquidReading> configure = ConfigureForForRoomFxType[fx.Type];
        int? liveSurface = LiveSurface(fx);
        // The ignore flag comes only from a RoomWater liquid; for any other liquid it is false.
        bool ignores = fx.Liquid is RoomWater w && w.IgnoresSurfaceUntilEnabled;
        configure(new RoomLiquidReading(liveSurface, ignores));
    }

    /// <summary>A negative surface is the overlay's no-surface placeholder and reads as no surface.</summary>
    private static int? LiveSurface(RoomFxOverlayState fx)
    {
        // Zero counts as a live surface; only negative values map to null.
        return fx.Surface is int y && y >= 0 ? y : null;
    }

    /// <summary>One per-type settle for the room liquid the overlay's buffered settings settled:
    /// water, lava and acid keep their surface, and every other type clears through
    /// <see cref="ConfigureNonLiquidRoomFx"/>.</summary>
    private IdentityTable<RoomFxType, Action<RoomLiquidReading>> ConfigureForForRoomFxType => _configureForForRoomFxType ??= new IdentityTable<RoomFxType, Action<RoomLiquidReading>>(
        new Dictionary<RoomFxType, Action<RoomLiquidReading>>
        {
            [RoomFxType.Water] = (liquid) => ConfigureWater(liquid.Surface, liquid.IgnoresSurfaceUntilEnabled, WaterRoomFx.Water),
            [RoomFxType.TourianEntranceStatue] = (liquid) => ConfigureWater(liquid.Surface, liquid.IgnoresSurfaceUntilEnabled, WaterRoomFx.TourianEntranceStatue),
            [RoomFxType.Lava] = (liquid) => ConfigureLavaAcid(liquid.Surface, LavaAcidRoomFx.Lava),
            [RoomFxType.Acid] = (liquid) => ConfigureLavaAcid(liquid.Surface, LavaAcidRoomFx.Acid),
            [RoomFxType.None] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.None),
            [RoomFxType.Spores] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.Spores),
            [RoomFxType.Rain] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.Rain),
            [RoomFxType.Fog] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.Fog),
            [RoomFxType.ScrollingSky] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.ScrollingSky),
            [RoomFxType.Fireflea] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.Fireflea),
            [RoomFxType.CeresRidley] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.CeresRidley),
            [RoomFxType.CeresElevator] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.CeresElevator),
            [RoomFxType.CeresHaze] = (_) => ConfigureNonLiquidRoomFx(DryRoomFx.CeresHaze)
        });

    /// <summary>The <see cref="RoomFxType"/> each water case stands for, copied through unchanged.</summary>
    private static IdentityTable<WaterRoomFx, RoomFxType> WaterRoomFxTypes => _waterRoomFxTypes ??= new IdentityTable<WaterRoomFx, RoomFxType>(
        new Dictionary<WaterRoomFx, RoomFxType>
        {
            [WaterRoomFx.Water] = RoomFxType.Water,
            [WaterRoomFx.TourianEntranceStatue] = RoomFxType.TourianEntranceStatue
        });

    /// <summary>The <see cref="RoomFxType"/> each non-liquid case stands for.</summary>
    private static IdentityTable<DryRoomFx, RoomFxType> DryRoomFxTypes => _dryRoomFxTypes ??= new IdentityTable<DryRoomFx, RoomFxType>(
        new Dictionary<DryRoomFx, RoomFxType>
        {
            [DryRoomFx.None] = RoomFxType.None,
            [DryRoomFx.Spores] = RoomFxType.Spores,
            [DryRoomFx.Rain] = RoomFxType.Rain,
            [DryRoomFx.Fog] = RoomFxType.Fog,
            [DryRoomFx.ScrollingSky] = RoomFxType.ScrollingSky,
            [DryRoomFx.Fireflea] = RoomFxType.Fireflea,
            [DryRoomFx.CeresRidley] = RoomFxType.CeresRidley,
            [DryRoomFx.CeresElevator] = RoomFxType.CeresElevator,
            [DryRoomFx.CeresHaze] = RoomFxType.CeresHaze
        });

    /// <summary>Same as <see cref="WaterRoomFxTypes"/> for the lava and acid cases.</summary>
    private static IdentityTable<LavaAcidRoomFx, RoomFxType> LavaAcidRoomFxTypes => _lavaAcidRoomFxTypes ??= new IdentityTable<LavaAcidRoomFx, RoomFxType>(
        new Dictionary<LavaAcidRoomFx, RoomFxType>
        {
            [LavaAcidRoomFx.Lava] = RoomFxType.Lava,
            [LavaAcidRoomFx.Acid] = RoomFxType.Acid
        });

    /// <summary>
    /// Unlike the dry path this does not call Clear, so MediumLastEntered, accumulated damage,
    /// waits and particles carry over into the new water settings.
    /// </summary>
    internal void ConfigureWater(int? surfaceY, bool ignoresSurface, WaterRoomFx type)
    {
        FxType = WaterRoomFxTypes[type];
        // A null surface gives Surface None, so the ignore flag is then lost.
        Surface = surfaceY is int y ? new SamusLiquidSurface.Water(y, ignoresSurface) : SamusLiquidSurface.None;
    }

    /// <summary>
    /// Like ConfigureWater, this keeps MediumLastEntered, damage, waits and particles.
    /// </summary>
    internal void ConfigureLavaAcid(int? surfaceY, LavaAcidRoomFx type)
    {
        FxType = LavaAcidRoomFxTypes[type];
        Surface = surfaceY is int y ? new SamusLiquidSurface.LavaOrAcid(y) : SamusLiquidSurface.None;
    }

    /// <summary>
    /// Clear must run first because it resets FxType to None; setting FxType before it would be
    /// overwritten.
    /// </summary>
    internal void ConfigureNonLiquidRoomFx(DryRoomFx type)
    {
        Clear();
        FxType = DryRoomFxTypes[type];
    }

    /// <summary>
    /// Resets both the liquid description and all per-frame effect state.
    /// </summary>
    public void Clear()
    {
        FxType = RoomFxType.None;
        Surface = SamusLiquidSurface.None;
        MediumLastEntered = SamusLiquidMedium.Air;
        // Drop any damage interval already reached.
        _periodicDamage.Clear();
        // Ends both the bubble and spray waits so new effects can start at once.
        EffectWaits.Clear();
        _particles.Clear();
    }

    /// <summary>The gravity suit keeps Samus moving as in air.</summary>
    public SamusLiquidMedium DetermineMovementMedium(SamusState samus)
    {
        // With the gravity suit this is always Air; otherwise the medium is taken at the pose's
        // bottom pixel.
        Ensure.NotNull(samus, nameof(samus));
        return samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit)
            ? SamusLiquidMedium.Air
            : DetermineRawMediumAtBoundary(PoseBottomPixel(samus));
    }

    /// <summary>
    /// No gravity-suit check here, unlike DetermineMovementMedium; the top line is position minus
    /// the kinematic Y radius.
    /// </summary>
    public bool IsTopBoundarySubmerged(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        return DetermineRawMediumAtBoundary(TopLine(samus)) != SamusLiquidMedium.Air;
    }

    /// <summary>
    /// Uses the kinematic bottom boundary rather than the pose bottom pixel.
    /// </summary>
    public bool IsBottomBoundarySubmerged(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        return DetermineRawMediumAtBoundary(samus.Kinematics.BottomBoundary) != SamusLiquidMedium.Air;
    }

    /// <summary>
    /// Reads only the water surface line and ignores its enable flag, so a lava or acid surface, or
    /// no surface, gives false.
    /// </summary>
    public bool DetermineGrappleSubmersion(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        return !samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit)
            && FxType != RoomFxType.None
            && IsBelowSurface(WaterSurfaceY, samus.Kinematics.BottomBoundary);
    }

    /// <summary>
    /// Gravity suit keeps the plain slowdown level; otherwise lava or acid adds a delay of 2 and
    /// water 3.
    /// </summary>
    public int DeterminePoseChangeExtraAnimationDelay(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        if (samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit))
        {
            return samus.SlowdownLevel;
        }
        return DetermineRawMediumAtBoundary(PoseBottomPixel(samus)) switch
        {
            SamusLiquidMedium.LavaOrAcid => 2,
            SamusLiquidMedium.Water => 3,
            _ => samus.SlowdownLevel
        };
    }

    /// <summary>
    /// Footsteps are handled first using the movement type read from the current pose, then exactly
    /// one of three branches runs: water, lava or acid, or air, each setting MediumLastEntered and
    /// ExtraAnimationDelay.
    /// </summary>
    public void PrepareAnimationFrame(SamusState samus, RoomGround ground, SharedRandom random, int frameCounter, bool bossPresent)
    {
        Ensure.NotNull(samus, nameof(samus));
        SamusMovementType previousMovementType = SamusPoseMetadata.ReadMovementType(samus);
        TrySpawnRunningFootsteps(samus, ground, previousMovementType, bossPresent);

        // The branches test the kinematic bottom pixel, not PoseBottomPixel.
        int bottom = samus.Kinematics.BottomPixel.Y;
        RoomFxType liquid = FxType;
        bool suitProtects = samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit);
        if (RoomFxTypes.UsesWater(liquid) && WaterAffectsBoundary(bottom))
        {
            // The bottom boundary is below a live water surface.
            bool entering = MediumLastEntered != SamusLiquidMedium.Water;
            // The entering flag above must be read before this overwrite, or the splash-in would
            // never fire.
            MediumLastEntered = SamusLiquidMedium.Water;
            // Set to 3 first and cleared further down only for forward-facing poses or the gravity
            // suit.
            samus.ExtraAnimationDelay = 3;
            if (entering)
            {
                // Sound and splash happen only on the frame Samus first enters; later frames only
                // try to spawn bubbles.
                QueueSound(EnemySound.SplashIn, SoundRequestPriority.Normal);
                SpawnWaterSplash(samus, previousMovementType, bottom);
            }
            TrySpawnAirBubbles(samus, frameCounter, random);
            // The same zeroing rule closes the lava and acid branch.
            if (SamusPoseMetadata.IsForwardFacingPose(samus.Pose) || suitProtects)
            {
                samus.ExtraAnimationDelay = 0;
            }
            return;
        }

        // Requires a lava or acid surface with the bottom strictly below it; a None surface falls
        // through to the air branch.
        if ((liquid == RoomFxType.Lava || liquid == RoomFxType.Acid) && LavaAcidSurfaceY is int surface && IsBelowSurface(surface, bottom))
        {
            // Runs before the suit check, so even with the gravity suit, lava cancels a building
            // speed boost; acid never does.
            if (liquid == RoomFxType.Lava && samus.HorizontalSpeed.SpeedBoostCounter.IsBuilding)
            {
                samus.HorizontalSpeed.CancelRunningMomentum(SamusPoseMetadata.ReadFacingDirection(samus));
                samus.HorizontalSpeed.ExtraRunSpeed = default;
            }
            // The suit skips damage, sound and spray only in lava; in acid Samus still takes
            // damage with the suit.
            if (liquid == RoomFxType.Lava && suitProtects)
            {
                MediumLastEntered = SamusLiquidMedium.LavaOrAcid;
                samus.ExtraAnimationDelay = 0;
                return;
            }
            // Called once per frame while submerged, so damage builds with the number of frames
            // spent below the surface.
            _periodicDamage.Accumulate(liquid == RoomFxType.Lava ? SamusLiquidDamageDefinitions.Lava : SamusLiquidDamageDefinitions.Acid);
            // Example: a due frame with health below DamageSoundLeastEntry level queues no sound,
            // although damage still accumulates.
            if (SamusCadenceDefinitions.LiquidDamageSound.IsDue(frameCounter) && samus.Health >= SamusLiquidDamageDefinitions.DamageSoundLeastEnergy)
            {
                QueueSound(RoomSound.IncrementalEnergy, SoundRequestPriority.Low);
            }
            MediumLastEntered = SamusLiquidMedium.LavaOrAcid;
            samus.ExtraAnimationDelay = 2;
            // Spray is attempted every frame but starts only while Samus straddles the surface and
            // the spray wait allows it.
            TrySpawnLavaSurfaceSpray(samus, surface, frameCounter);
            // At this point suitProtects can only be true in acid, since lava with the suit
            // returned earlier.
            if (SamusPoseMetadata.IsForwardFacingPose(samus.Pose) || suitProtects)
            {
                samus.ExtraAnimationDelay = 0;
            }
            return;
        }

        // Air branch: the delay falls back to the slowdown level, and only leaving water, not lava
        // or acid, produces sounds or splashes.
        samus.ExtraAnimationDelay = samus.SlowdownLevel;
        // Read before MediumLastEntered is set to Air, for the same edge reason as the entering
        // flag.
        bool leftWater = MediumLastEntered == SamusLiquidMedium.Water;
        MediumLastEntered = SamusLiquidMedium.Air;
        if (leftWater)
        {
            QueueSound(EnemySound.SplashOut, SoundRequestPriority.Normal);
            if (!suitProtects)
            {
                // Without the suit, leaving water mid spin or wall jump re-queues the spin sound.
                if (previousMovementType == SamusMovementType.SpinJumping || previousMovementType == SamusMovementType.WallJumping)
                {
                    QueueSound(SamusSound.ResumedSpinJump, SoundRequestPriority.Normal);
                }
            }
            // The splash-out reuses the water splash, placed by the movement type from before this
            // frame's changes.
            SpawnWaterSplash(samus, previousMovementType, bottom);
            TrySpawnAirBubbles(samus, frameCounter, random);
        }
    }

    /// <summary>
    /// Cinematic mode silences the spin-stop and landing sounds but still lets landing graphics
    /// run.
    /// </summary>
    public void HandleLandingSoundEffectsAndGraphics(SamusState samus, RoomGround ground, SamusMovementType previousMovementType, SamusPoseId previousPose, UnsignedSixteenSixteen impactYSpeed)
    {
        Ensure.NotNull(samus, nameof(samus));
        bool cinematic = samus.Presentation.Mode == SamusPresentationMode.Cinematic;
        if (!cinematic)
        {
            if (previousMovementType == SamusMovementType.SpinJumping || previousMovementType == SamusMovementType.WallJumping)
            {
                // A screw-attack pose stops the screw-attack sound, and any other pose stops the
                // spin-jump sound.
                QueueSound(SamusPoseMetadata.IsScrewAttackPose(previousPose) ? SamusSoundStop.ScrewAttack : SamusSoundStop.SpinJump, SoundRequestPriority.Normal);
            }
        }
        // A hard landing always goes on to sound and graphics; a soft one goes on only when its Y
        // speed has a fraction.
        bool hard = SamusSpeedMagnitude.IsHardLanding(impactYSpeed, SamusMovementDefinitions.HardLandingSpeed);
        if (!hard && impactYSpeed.IsWholePixels)
        {
            // A clean whole-pixel Y speed at landing: no sound and no effect.
            return;
        }
        if (!cinematic)
        {
            QueueSound(hard ? RoomSound.HardLanding : RoomSound.Landing, SoundRequestPriority.Normal);
        }
        // Graphics run after the sound request and share its early return.
        HandleLandingGraphics(samus, ground);
    }

    /// <summary>
    /// Wet ground gives splashes, dry dusty ground gives dust, and otherwise the bubble wait is
    /// released.
    /// </summary>
    private void HandleLandingGraphics(SamusState samus, RoomGround ground)
    {
        // Wet ground wins over dust even when DryLandingsRaiseDust is also set.
        if (IsWet(samus, ground.Wetness))
        {
            SpawnLandingPairUnlessSubmerged(samus, SamusParticleKindDefinitions.SurfaceSplash);
            return;
        }
        if (ground.DryLandingsRaiseDust)
        {
            SpawnLandingPairUnlessSubmerged(samus, SamusParticleKindDefinitions.Dust);
            return;
        }
        EndLandingEffectWait();
    }

    /// <summary>
    /// WetWhileRaining depends on the last configured FxType; WetBelowWaterline counts from a whole
    /// Y of 944 inclusive.
    /// </summary>
    private IdentityTable<RoomGroundWetness, Func<SamusState, bool>> WetnessTests => _wetnessTests ??= new IdentityTable<RoomGroundWetness, Func<SamusState, bool>>(
        new Dictionary<RoomGroundWetness, Func<SamusState, bool>>
        {
            [RoomGroundWetness.Dry] = (samus) => false,
            [RoomGroundWetness.Wet] = (samus) => true,
            [RoomGroundWetness.WetWhileRaining] = (samus) => FxType == RoomFxType.Rain,
            [RoomGroundWetness.WetBelowWaterline] = (samus) => samus.Position.Y.Whole >= 944
        });

    private bool IsWet(SamusState samus, RoomGroundWetness wetness)
    {
        // Every RoomGroundWetness value passed in must have an entry here.
        return WetnessTests[wetness](samus);
    }

    /// <summary>
    /// Skipped entirely when the pose bottom is in a liquid, so no particle spawns and no wait
    /// changes.
    /// </summary>
    private void SpawnLandingPairUnlessSubmerged(SamusState samus, SamusSteadyParticle particle)
    {
        int bottom = PoseBottomPixel(samus);
        if (DetermineRawMediumAtBoundary(bottom) != SamusLiquidMedium.Air)
        {
            return;
        }
        // SurfaceSplash picks the splash pair, and any other kind picks the dust pair.
        SamusLandingParticlePair pair = particle.Kind == SamusParticleKind.SurfaceSplash ? SamusLiquidParticleDefinitions.LandingSplashes : SamusLiquidParticleDefinitions.LandingDust;
        int right = samus.Position.X.Whole + pair.Right.X;
        // Example: X 100, Right.X 8 and Separation 16 give a right particle at 108 and a left one
        // at 92, both at bottom plus Right.Y.
        int left = right - pair.Separation;
        int y = bottom + pair.Right.Y;
        // Only the right particle's lifetime holds the bubble wait.
        EffectWaits.HoldBubbles(SpawnParticle(particle, Position16<RoomPixels>.Of(right, y), SamusLiquidParticleDefinitions.AtOnce));
        _particles.Spawn(particle, Position16<RoomPixels>.Of(left, y), SamusLiquidParticleDefinitions.AtOnce);
    }

    private void EndLandingEffectWait()
    {
        // Releases only the bubble wait; the spray wait is left as it is.
        EffectWaits.ReleaseBubbles();
    }

    /// <summary>Spawns a particle and returns the number of updates until it finishes, for the
    /// caller's wait.</summary>
    private int SpawnParticle(SamusSteadyParticle particle, Position16<RoomPixels> position, SamusParticleStart start)
    {
        _particles.Spawn(particle, position, start);
        return SamusParticle.UpdatesUntilFinished(particle.Kind, AnimationPlace.StartOfAnimation, start);
    }

    /// <summary>Spawns the splash for entering or leaving water: a diving splash at the surface
    /// line, or shallow splashes at Samus's bottom.</summary>
    internal void SpawnWaterSplash(SamusState samus, SamusMovementType movementType, int bottom)
    {
        // A movement type with no splash entry gets a diving splash at the surface line, and all
        // others get shallow splashes at Samus's bottom.
        if (SamusAtmosphericEffects.WaterSplashFor(movementType) == default)
        {
            _particles.Spawn(SamusParticleKindDefinitions.DivingSplash, new Position16<RoomPixels>(samus.Position.X.Whole, UntestedWaterSurfaceLine), SamusLiquidParticleDefinitions.DivingSplashStart);
            // Both paths release the spray wait once their particles are spawned.
            EffectWaits.ReleaseSpray();
            return;
        }
        foreach (Offset16<RoomPixels> offset in SamusLiquidParticleDefinitions.ShallowSplashes)
        {
            _particles.Spawn(SamusParticleKindDefinitions.SurfaceSplash, new Position16<RoomPixels>(samus.Position.X.Whole + offset.X, bottom + offset.Y), SamusLiquidParticleDefinitions.AtOnce);
        }
        EffectWaits.ReleaseSpray();
    }

    private void TrySpawnAirBubbles(SamusState samus, int frameCounter, SharedRandom random)
    {
        // The mouth test point is 24 pixels above the top line.
        int top = TopLine(samus);
        int mouth = top - 24;
        // Without a water surface, the absent-surface line decides whether the mouth is under water.
        bool mouthUnder = WaterSurfaceY is int surface ? mouth >= surface : AbsentWaterSurfaceLine.MouthIsUnder(mouth);
        if (mouthUnder
            && SamusCadenceDefinitions.BreathBubble.IsDue(frameCounter)
            && EffectWaits.BubbleCanForm)
        {
            // Bubbles appear 6 pixels below the top line and block new bubbles until they finish.
            EffectWaits.HoldBubbles(SpawnParticle(SamusParticleKindDefinitions.Bubbles,
                new Position16<RoomPixels>(samus.Position.X.Whole, top + 6), SamusLiquidParticleDefinitions.AtOnce));
            // The random number is drawn only when a bubble spawns, so the shared sequence
            // advances only then.
            int roll = random.Generate();
            QueueSound(SamusBreathBubbleDefinitions.SoundsLow.IsTakenBy(roll) ? EnemySound.LowBubbles : EnemySound.HighBubbles, SoundRequestPriority.Normal);
        }
    }

    /// <summary>
    /// Since the caller has the bottom below the surface, this fires only while Samus straddles the
    /// lava or acid surface.
    /// </summary>
    private void TrySpawnLavaSurfaceSpray(SamusState samus, int surface, int frameCounter)
    {
        if (TopLine(samus) < surface && EffectWaits.SprayCanStart)
        {
            int x = samus.Position.X.Whole;
            // Four spray particles, two to each side; the waits are counted from the first one
            // and from the delayed middle pair.
            _particles.SpawnLavaSpray(new Position16<RoomPixels>(x + SamusLiquidParticleDefinitions.LavaSprayOuterOffset, surface), SamusLiquidParticleDefinitions.AtOnce, HorizontalDirection.Right);
            // The spray wait blocks further spray through SprayCanStart until the first particle
            // finishes.
            EffectWaits.HoldSpray(SamusParticle.UpdatesUntilFinished(SamusParticleKind.LavaSpray, AnimationPlace.StartOfAnimation, SamusLiquidParticleDefinitions.AtOnce));
            _particles.SpawnLavaSpray(new Position16<RoomPixels>(x, surface), SamusLiquidParticleDefinitions.OneUpdateLate, HorizontalDirection.Right);
            _particles.SpawnLavaSpray(new Position16<RoomPixels>(x, surface), SamusLiquidParticleDefinitions.OneUpdateLate, HorizontalDirection.Left);
            EffectWaits.HoldBubbles(SamusParticle.UpdatesUntilFinished(SamusParticleKind.LavaSpray, AnimationPlace.StartOfAnimation, SamusLiquidParticleDefinitions.OneUpdateLate));
            _particles.SpawnLavaSpray(new Position16<RoomPixels>(x - SamusLiquidParticleDefinitions.LavaSprayOuterOffset, surface), SamusLiquidParticleDefinitions.AtOnce, HorizontalDirection.Left);
            // The spray sound follows its own cadence and plays only on frames that spawn spray.
            if (SamusCadenceDefinitions.LavaSpraySound.IsDue(frameCounter))
            {
                QueueSound(EnemySound.LiquidDamage, SoundRequestPriority.Normal);
            }
        }
    }

    /// <summary>
    /// Acts only on one frame per running foot contact: running movement, frame timer at 1, and a
    /// contact stride frame.
    /// </summary>
    private void TrySpawnRunningFootsteps(SamusState samus, RoomGround ground, SamusMovementType movementType, bool bossPresent)
    {
        if (movementType != SamusMovementType.Running
            || !samus.AnimationFrameTimer.IsAt(1)
            || !SamusAtmosphericEffects.IsRunningFootContact(samus.RunStrideFrame))
        {
            return;
        }
        bool cinematic = samus.Presentation.Mode == SamusPresentationMode.Cinematic;
        // Wet ground gives splashes without a submersion check, and dust needs an active speed
        // boost with the bottom boundary in air.
        if (IsWet(samus, ground.Wetness))
        {
            SpawnFootstepPair(samus, SamusParticleKindDefinitions.SurfaceSplash);
        }
        else if (samus.HorizontalSpeed.IsActivelySpeedBoosting && DetermineRawMediumAtBoundary(samus.Kinematics.BottomBoundary) == SamusLiquidMedium.Air)
        {
            SpawnFootstepPair(samus, SamusParticleKindDefinitions.Dust);
        }
        // The footstep sound does not depend on which particles spawned and is muted in
        // cinematics, with a boss, while holding a shine, or at the full boost stage.
        if (!cinematic && !bossPresent && !SamusInputSnapshot.HoldsShine(samus))
        {
            if (!samus.HorizontalSpeed.SpeedBoostCounter.IsAtFullStage)
            {
                QueueSound(RoomSound.Footsteps, SoundRequestPriority.Normal);
            }
        }
    }

    private void SpawnFootstepPair(SamusState samus, SamusSteadyParticle particle)
    {
        // The leading particle goes ahead in the facing direction and the trailing one behind,
        // both 16 pixels below the position.
        bool facingLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        int right = facingLeft ? samus.Position.X.Whole - SamusLiquidParticleDefinitions.FootstepLeadingAhead : samus.Position.X.Whole + SamusLiquidParticleDefinitions.FootstepLeadingAhead;
        int left = facingLeft ? samus.Position.X.Whole + SamusLiquidParticleDefinitions.FootstepTrailingBehind : samus.Position.X.Whole - SamusLiquidParticleDefinitions.FootstepTrailingBehind;
        int y = samus.Position.Y.Whole + 16;
        // The leading particle starts one update late, and its lifetime is the one used for the
        // spray wait.
        int untilFinished = SpawnParticle(particle, Position16<RoomPixels>.Of(right, y), SamusLiquidParticleDefinitions.OneUpdateLate);
        _particles.Spawn(particle, Position16<RoomPixels>.Of(left, y), SamusLiquidParticleDefinitions.AtOnce);
        // The dust pair holds the spray wait for the first particle's lifetime; the splash pair
        // releases it.
        if (particle.Kind == SamusParticleKind.Dust)
        {
            EffectWaits.HoldSpray(untilFinished);
            return;
        }
        EffectWaits.ReleaseSpray();
    }

    /// <summary>Effect-only sound request.</summary>
    private void QueueSound(SoundEffectId soundEffect, SoundRequestPriority priority)
    {
        AudioRequests.QueueSound(soundEffect, priority);
    }

    /// <summary>The single place this file decides the medium type at a boundary.</summary>
    private SamusLiquidMedium DetermineRawMediumAtBoundary(int boundary)
    {
        // An ignored water surface still takes this branch and reads as Air, so it never falls
        // through to the lava or acid test.
        return WaterSurfaceY is not null
            ? (WaterAffectsBoundary(boundary) ? SamusLiquidMedium.Water : SamusLiquidMedium.Air)
            : (IsBelowSurface(LavaAcidSurfaceY, boundary) ? SamusLiquidMedium.LavaOrAcid : SamusLiquidMedium.Air);
    }

    /// <summary>The strict surface-below test, skipped while the water surface is ignored until
    /// enabled.</summary>
    internal bool WaterAffectsBoundary(int boundary)
    {
        // Example: a Water line at 120 that is not ignored gives true for boundary 121 and false
        // for 120.
        return Surface is SamusLiquidSurface.Water w && !w.IgnoredUntilEnabled && IsBelowSurface(w.Line, boundary);
    }

    internal static bool IsBelowSurface(int? surface, int boundary)
    {
        // Strict comparison, so a boundary on the surface line is not below it, and a null surface
        // is never below.
        return surface is int y && y < boundary;
    }

    private static int PoseBottomPixel(SamusState samus)
    {
        // Example: Y 150 with a pose Y radius of 16 gives bottom pixel 165, the last row inside
        // the pose.
        return samus.Position.Y.Whole + SamusPoseMetadata.ReadPoseYRadius(samus.Pose) - 1;
    }

    private static int TopLine(SamusState samus)
    {
        // Uses the kinematic radius, which can differ from the pose radius used by
        // PoseBottomPixel.
        return samus.Position.Y.Whole - samus.Kinematics.Radius.Y;
    }

    /// <summary>The wall-jump contact dust, six pixels to one side of Samus at the pose's bottom,
    /// unless that point is submerged.</summary>
    internal void SpawnWallJumpDust(SamusState samus)
    {
        // Like the landing pair, no dust spawns when the pose bottom is submerged.
        int bottom = PoseBottomPixel(samus);
        if (DetermineRawMediumAtBoundary(bottom) != SamusLiquidMedium.Air)
        {
            return;
        }
        // The offset points away from the facing direction, so dust appears behind Samus.
        int facingOffset = TowardDirection.Toward(6, SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Right)
            ? HorizontalDirection.Left
            : HorizontalDirection.Right);
        _particles.Spawn(SamusWallJumpDustDefinitions.Particle, Position16<RoomPixels>.Of(samus.Position.X.Whole + facingOffset, bottom),
            SamusParticleStart.Shown(3));
    }

    private readonly partial record struct RoomLiquidReading(int? Surface, bool IgnoresSurfaceUntilEnabled) : IStateGraphNode;
}
