using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// Live room fx state. It holds the overlay animation and the overlay scroll for
/// fog, rain, spores, water and lava/acid. It also holds the live liquid level
/// with its rise, tide and quake feedback, and the fireflea darkness. All of it
/// is stepped once per room step.
/// </summary>
public sealed partial class RoomFxOverlayState : IGameplayShadingSource
{
    private readonly AnimationPlayer<BlockAnimation, ArtworkFrame, NoAnimationCue>? effectOverlayAnimation;
    private TextureDrift drift;
    private readonly PixelVelocity<OverlayPixels> rainWind;
    private Position16<RoomPixels> previousCamera;
    private TextureDrift waterDrift;
    private WaveCycle waterOverlayWave;
    private WaveCycle waterBackgroundWave;
    private int? waterSurfaceScreenY;
    private int? liquidSurfaceLine;
    private WaveCycle lavaAcidHaze;
    private IntervalClock lavaBubbling;
    private enum LiquidRisePhase
    {
        Dormant,
        Waiting,
        Moving
    }

    /// <summary>
    /// Starts Dormant, so the first rise step waits for a target in the speed's direction.
    /// </summary>
    private LiquidRisePhase liquidRisePhase;

    /// <summary>Room palette effect, or null when the room uses none.</summary>
    public FirefleaFxState? Fireflea { get; internal set; }

    /// <summary>The Visor animation this room selects for the equipped Visor display,
    /// taken from the room's fx definition.</summary>
    public RoomVisorAnimation VisorAnimation { get; private set; }

    /// <summary>Current fixed overlay colour, when this fx has one.</summary>
    internal RoomEffectTint? Tint { get; set; }

    /// <summary>
    /// Origin for converting surface coordinates to room lines.
    /// </summary>
    private static readonly FixedCoordinate RoomTop = default;

    // Wide loaded surfaces use a half-pixel anchor. A whole-pixel liquid level keeps its
    // readable room line, but carries the same internal fraction as the object surface.
    private static FixedCoordinate LoadedSurfaceAt(int line) => FixedCoordinate.FromWhole(line).WithFraction(PixelFraction.Half);

    internal RotationAngle TidePhase { get; set; }

    internal SignedSixteenSixteen TideOffset { get; set; }

    /// <summary>The wait before the next lava/acid rising-liquid quake sound,
    /// decremented on each rising-liquid feedback pass.</summary>
    internal WrappingCountdown EarthquakeSoundTimer { get; set; }

    /// <summary>Quake sounds force-silenced by this room. The rising-liquid overlay keeps
    /// its quake; only the sound is gone.</summary>
    internal bool QuakeSoundsSilenced { get; private set; }

    /// <summary>The next entry in this room's circular lava/acid sound-delay
    /// rhythm, advanced only when that wait expires.</summary>
    internal CyclingSequence<int> EarthquakeSoundRhythm { get; set; } = CyclingSequence<int>.StartOf(RoomEarthquakeDefinitions.RisingLiquidSoundBaseDelays);

    /// <summary>Fx behaviour type.</summary>
    public RoomFxType Type { get; internal set; }

    /// <summary>Liquid base level as a loaded surface coordinate, when loaded. A loaded
    /// line reads through <see cref="LoadedSurfaceAt"/>; a later level keeps the
    /// fraction already carried.</summary>
    public FixedCoordinate? BaseY { get; internal set; }

    /// <summary>Target surface in room-coordinate pixels, when loaded.</summary>
    public int? TargetSurface { get; private set; }

    /// <summary>Signed liquid level speed: a positive speed moves the level toward larger
    /// room lines, a negative one toward smaller room lines.</summary>
    internal SignedEightEight LiquidLevelSpeed { get; set; }

    /// <summary>Frames before the current liquid movement starts.</summary>
    internal WrappingCountdown LiquidMoveDelay { get; set; }

    /// <summary>Colour-effect blend selected by this room fx, if any.</summary>
    public RoomEffectBlend Blend => overlayLook?.Blend;

    /// <summary>Current overlay scroll, in overlay pixels.</summary>
    internal Position16<OverlayPixels> Scroll { get; set; }

    internal bool IsRenderable => ShowsOnOverlay(Type);

    /// <summary>Whether a fx type places something on the overlay. One table of
    /// <see cref="RoomFxTypes"/> answers it; <see cref="IsRenderable"/> applies
    /// it to this state's own type.</summary>
    public static bool ShowsOnOverlay(RoomFxType type) => RoomFxTypes.Of(type).Overlay != RoomFxOverlayMotion.Absent;

    /// <summary>Live liquid surface line, when this room has published one. The
    /// <see cref="RoomLiquidSurfaceLine"/> a progression object enables is this line
    /// observed in place.</summary>
    public int? Surface => liveSurface?.Line;

    /// <summary>
    /// The <see cref="RoomLiquidSurfaceLine"/> for the liquid surface a progression
    /// object enables, when this room has one: the same line every overlay surface
    /// reader uses, observed in place.
    /// </summary>
    internal bool TryLiveSurface([NotNullWhen(true)] out RoomLiquidSurfaceLine? surface)
    {
        surface = liveSurface;
        return surface is not null;
    }

    private RoomLiquidSurfaceLine? liveSurface;

    /// <summary>Every publication of the rising surface level passes here, so the same
    /// line can never drift between the overlay glass and the object it enables.</summary>
    private void PublishSurface(int? line)
    {
        if (line is not { } published)
        {
            // Dropping the line detaches current holders. A later published level creates a fresh
            // object that earlier holders never see.
            liveSurface = null;
            return;
        }

        // The existing line object is updated in place, so every holder of it, such as a
        // progression object's enabled surface, sees the new level. Swapping in a new instance
        // here would leave those holders reading a stale line.
        if (liveSurface is { } existing) existing.Line = published;
        else liveSurface = new RoomLiquidSurfaceLine(published);
    }

    /// <summary>This room's liquid; <see langword="null"/> in rooms whose fx
    /// has no liquid.</summary>
    public RoomLiquid? Liquid { get; internal set; }

    /// <summary>The earthquake sustained by this room's rising lava/acid on the current
    /// pass, or <c>null</c> when none. It is cleared at the start of each liquid
    /// motion pass. It is published again while a lava/acid level waits or moves
    /// toward its target.</summary>
    public EarthquakeShake? SustainedEarthquake { get; private set; }

    /// <summary>
    /// Initial fx state for a loaded room, from its fx selection, the entry door and
    /// the random number sampled at room load.
    /// </summary>
    internal static RoomFxOverlayState? ForRoom(RoomFxSelection fx, DoorDefinition door, int randomNumber, GameplaySoundRequests sounds, RoomDefinition? room = null) => ForSource(new RoomFxLoadSource { Fx = fx, Door = door, RandomNumber = randomNumber, Room = room, SuppliedDefinition = null }, sounds);

    /// <summary>
    /// Initial fx state for any room-load source. The source either names a
    /// selected door or supplies a definition directly.
    /// </summary>
    internal static RoomFxOverlayState? ForSource(RoomFxLoadSource source, GameplaySoundRequests sounds) =>
        new(source, sounds);

    private RoomFxOverlayState(RoomFxLoadSource source, GameplaySoundRequests sounds)
    {
        // Sounds are required even when the room loads no fx definition.
        this.sounds = Ensure.NotNull(sounds, nameof(sounds));
        // Silencing comes from the room flag alone and stays fixed for this state.
        QuakeSoundsSilenced = source.Room is { QuakesAreSilent: true };

        // A supplied definition takes precedence over the door's selection. With neither, the
        // state keeps its default type, no liquid and no look, but is still returned.
        RoomEffectDefinition? definition = source.SuppliedDefinition ?? source.Fx?.Select(source.Door);
        if (definition is null) return;

        LoadSurfaceAndTarget(definition);
        LiquidLevelSpeed = definition.LiquidLevelSpeed;
        LiquidMoveDelay = WrappingCountdown.Start(definition.LiquidMoveDelay);
        Liquid = definition.Liquid;
        // The surface is first published from the untided base line.
        PublishSurface(BaseLine);
        Type = definition.Type;
        overlayLook = RoomEffectOverlayLook.Of(definition.Type, definition.EffectBlend);
        VisorAnimation = definition.VisorAnimation;
        if (BlockAnimationLoops.OnEffectOverlay(Type) is { } initialEffectAnimation)
            effectOverlayAnimation = BlockAnimationLoops.Start(initialEffectAnimation);

        Tint = definition.Tint;
        if (RoomFxTypes.Of(Type).DarkensWithFirefleas) Fireflea = new FirefleaFxState();
        // Non-renderable fx need no wave, haze or rain-wind setup.
        if (!IsRenderable) return;
        if (RoomFxTypes.UsesWater(Type))
        {
            waterOverlayWave = WaveCycle.StartingAt(0);
            waterBackgroundWave = WaveCycle.StartingAt(0);
        }
        else if (RoomFxTypes.IsLavaOrAcid(Type))
        {
            lavaAcidHaze = LavaAcidWaveDefinitions.HazeStart;
        }
        else if (RoomFxTypes.Of(Type).Overlay == RoomFxOverlayMotion.Rain)
        {
            // The rain wind is drawn once per room load from the load-time random number. It stays
            // fixed for the room.
            rainWind = new PixelVelocity<OverlayPixels>(AtmosphereDrift.RainHorizontalVelocity(AtmosphereDriftDefinitions.RainWindDraw.Choose(source.RandomNumber)), SignedEightEight.Zero);
        }
    }

    /// <summary>Current liquid motion lifecycle.</summary>
    internal LiquidMotion Motion { get; set; } = LiquidMotion.AwaitingFirstPass;

    /// <summary>Whether this room's fx defines moving liquid behaviour.</summary>
    public bool HasMovingLiquid => RoomFxTypes.ShowsLiquid(Type);

    /// <summary>
    /// Loads the start level as a surface coordinate and the move target as a room
    /// line. Both are taken from the definition and checked against the room-line
    /// range.
    /// </summary>
    private void LoadSurfaceAndTarget(RoomEffectDefinition definition)
    {
        BaseY = definition.LiquidStartLevel is { } start ? SurfaceAt(start) : null;
        TargetSurface = definition.LiquidTargetLevel is { } target ? SurfaceLine(target) : null;
    }

    /// <summary>
    /// A later level replaces only the whole pixels and keeps the fraction already carried. Only
    /// the first load picks up the half-pixel anchor.
    /// </summary>
    private FixedCoordinate SurfaceAt(int line) => BaseY is { } surface
        ? surface.WithWhole(SurfaceLine(line))
        : LoadedSurfaceAt(SurfaceLine(line));

    /// <summary>
    /// Lines outside 0 to 32767 are rejected by the check.
    /// </summary>
    private static int SurfaceLine(int line) => Ensure.BetweenInclusive(0, 32767, line, nameof(line));

    private int? BaseLine => BaseY is { } level ? RoomLineOf(level) : null;

    private static int RoomLineOf(FixedCoordinate level) => (level - RoomTop).WholePixels;

    /// <summary>
    /// Advances this room's liquid-surface motion once. The first pass only switches
    /// the motion to moving and, for lava/acid, starts the 112-frame bubbling clock.
    /// Later passes that are not frozen step the level, the tide and the published
    /// surface. For lava/acid they also queue the ambient sound and stir the shared
    /// random number.
    /// </summary>
    public void AdvanceLiquidMotion(SharedGameState system, bool timeIsFrozen)
    {
        Ensure.NotNull(system, nameof(system));

        if (!HasMovingLiquid || Motion.IsStopped) return;

        // Only lava/acid rising-liquid progress holds the shared quake. A lava/acid
        // level holding still has stopped moving and contributes nothing; once the
        // move stops — or the liquid halts — the window goes and the shake contracts.
        bool risingLava = RoomFxTypes.IsLavaOrAcid(Type);
        // Cleared before the first-pass and frozen-time returns, so those passes publish no
        // rising-liquid shake. Only the Waiting and Moving rise phases set it again.
        SustainedEarthquake = null;

        // The first pass only switches to Moving. The level, tide and surface do not step until
        // the next unfrozen pass.
        if (!Motion.IsMoving)
        {
            Motion = LiquidMotion.Moving;
            // The bubbling clock starts only for lava/acid. Other liquids never tick it.
            if (risingLava) lavaBubbling = IntervalClock.Starting(112);
            return;
        }

        // Frozen time leaves the motion Moving and steps nothing, so the level resumes where it
        // was.
        if (timeIsFrozen) return;
        if (!risingLava)
        {
            AdvanceLiquidMotion(system.RandomNumber, system.EarthquakeSoundDelay);
            return;
        }

        // The shared random number is read once, before the liquid pass. The quake-sound jitter
        // and the ambient bubbling sound both see this same value, and it is stirred only after
        // both have used it. Stirring earlier would give the two consumers different numbers.
        int feedbackRandom = system.RandomNumber;
        AdvanceLiquidMotion(feedbackRandom, system.EarthquakeSoundDelay);
        QueueLavaAmbientSound(feedbackRandom);
        system.StirRandomForLiquidWave();
    }

    /// <summary>Ticks this moving liquid's 112-frame bubbling timer and queues its ambient
    /// sound when it fires.</summary>
    private void QueueLavaAmbientSound(int random)
    {
        // Only a liquid that bubbles and whose surface is at or below the room top.
        if (!RoomFxTypes.Of(Type).BubblesAmbiently || Surface is not >= 0) return;

        lavaBubbling = lavaBubbling.Run(out bool bubbled);
        if (bubbled) sounds.QueueSound(LavaAcidWaveDefinitions.AmbientSound.Choose(random), LavaAcidWaveDefinitions.AmbientSoundPriority);
    }

    /// <summary>Player-owned overlay animation. This intentionally advances even
    /// while gameplay time is frozen; door-overlay mode must stop it separately.</summary>
    internal void StepAnimation(ArtworkFrameSelections frames)
    {
        Ensure.NotNull(frames, nameof(frames));
        // Null when the fx type has no overlay animation.
        if (effectOverlayAnimation is not null) BlockAnimationLoops.Pass(effectOverlayAnimation, frames);
    }

    /// <summary>
    /// One fx overlay pass per room step. A fireflea room only steps its darkness
    /// cycle. Any other renderable fx, while time is not frozen, advances its overlay
    /// animation and then its overlay display.
    /// </summary>
    public void Step(ArtworkFrameSelections frames, RoomFxOverlayFrame frame)
    {
        Ensure.NotNull(frames, nameof(frames));

        // A fireflea room steps only its darkness, passing the frozen flag through itself, and
        // never reaches the overlay step.
        if (Fireflea is { } lightning)
        {
            lightning.Step(frame.TimeIsFrozen, frame.FirefleaDarkness);
            return;
        }

        // Frozen time skips the animation here as well, even though StepAnimation itself does not
        // check for it.
        if (!IsRenderable || frame.TimeIsFrozen) return;

        StepAnimation(frames);
        StepOverlayDisplay(frame.Camera);
    }

    /// <summary>
    /// Overlay display step during a door transition. Only the overlay scroll and
    /// liquid placement advance, and the animation stays put. Fireflea rooms,
    /// non-renderable fx and frozen time skip it.
    /// </summary>
    internal void StepDisplayDuringDoor(Position16<RoomPixels> camera, bool timeIsFrozen)
    {
        if (Fireflea is not null || !IsRenderable || timeIsFrozen) return;

        StepOverlayDisplay(camera);
    }

    private void StepOverlayDisplay(Position16<RoomPixels> camera)
    {
        // A liquid room whose motion was stopped freezes its overlay display. Rooms without moving
        // liquid ignore Motion.
        if (Motion.IsStopped && HasMovingLiquid) return;

        if (RoomFxTypes.IsLavaOrAcid(Type))
        {
            StepLavaAcid(camera);
        }
        else if (RoomFxTypes.UsesWater(Type))
        {
            StepWater(camera);
        }
        else if (RoomFxTypes.Of(Type).Overlay == RoomFxOverlayMotion.Rain)
        {
            // Rain scrolls by the camera movement since the last display step, not by the absolute
            // camera. The drift advances after the scroll is taken, so each step shows the
            // previous step's drift.
            Offset16<OverlayPixels> followMovement = FxOverlayConversions.AsOverlayScroll(previousCamera) - FxOverlayConversions.AsOverlayScroll(camera);
            Scroll = Position16<OverlayPixels>.Zero + followMovement + drift.Whole;
            drift += rainWind;
            drift += RainFall;
            // This must stay last; the next step measures camera movement from here.
            previousCamera = camera;
        }
        else if (RoomFxTypes.Of(Type).Overlay == RoomFxOverlayMotion.Spores)
        {
            // Spores and fog follow the absolute camera plus their accumulated drift.
            Scroll = FxOverlayConversions.AsOverlayScroll(camera) + drift.Whole;
            drift += SporesRise;
        }
        else
        {
            Scroll = FxOverlayConversions.AsOverlayScroll(camera) + drift.Whole;
            drift += FogDrift;
        }
    }

    private static readonly PixelVelocity<OverlayPixels> RainFall = new(SignedEightEight.Zero, -AtmosphereDriftDefinitions.RainFallSpeed);
    private static readonly PixelVelocity<OverlayPixels> SporesRise = new(SignedEightEight.Zero, -AtmosphereDriftDefinitions.SporesRiseSpeed);
    private static readonly PixelVelocity<OverlayPixels> FogDrift = new(AtmosphereDriftDefinitions.FogDriftSpeed, -AtmosphereDriftDefinitions.FogRiseSpeed);

    private static readonly PixelVelocity<OverlayPixels> WaterSurfaceDrift = new(WaterWaveDefinitions.SurfaceDriftSpeed, SignedEightEight.Zero);

    /// <summary>
    /// For a liquid room, publishes the tidal surface and places the liquid and
    /// overlay scroll for the given camera, with no surface drift.
    /// </summary>
    public void PrimeViewport(Position16<RoomPixels> camera)
    {
        if (!RoomFxTypes.ShowsLiquid(Type)) return;

        // The current tide offset is used as is; the tide does not step here.
        PublishSurface(ComputeTidalYPosition());
        PlaceLiquid(camera, Offset16<OverlayPixels>.Zero);
    }

    /// <summary>Surface's screen line under the captured camera, or <see langword="null"/> before the room publishes one.</summary>
    private int? SurfaceScreenLine(Position16<RoomPixels> camera) => Surface - (camera - Position16<RoomPixels>.Zero).Y;

    private void PlaceLiquid(Position16<RoomPixels> camera, Offset16<OverlayPixels> surfaceDrift)
    {
        // Example: with surface 300 and camera Y 256 the screen line is 44. It is null while no
        // surface is published.
        waterSurfaceScreenY = SurfaceScreenLine(camera);
        // Only a surface at or below the room top publishes its screen line.
        liquidSurfaceLine = Surface is >= 0 ? waterSurfaceScreenY : null;
        // The overlay scroll never moves vertically for liquid. The surface screen line places it
        // instead.
        Scroll = (FxOverlayConversions.AsOverlayScroll(camera) + surfaceDrift).WithY(0);
    }

    /// <summary>
    /// Snapshot of this fx's per-frame overlay data — the overlay look, the scroll,
    /// the wave phases and the liquid surface — so a render worker reproduces the
    /// drawn overlay without dereferencing a live simulation object. Every field is a
    /// copy taken at the capture point.
    /// </summary>
    public RoomFxOverlayRenderSnapshot? CaptureForDisplay()
    {
        // Without a look, because no definition was loaded, there is nothing to draw.
        if (overlayLook is not { } look) return null;

        // The background wave phase is null unless this fx and its water both run that wave.
        return new(Type, look, Scroll, Surface, Liquid, waterOverlayWave.Phase,
                   RunsWaterBackgroundWave ? waterBackgroundWave.Phase : null, waterSurfaceScreenY)
        {
            LavaAcidBackgroundWavePhase = lavaAcidHaze.Phase,
            LiquidSurfaceLine = liquidSurfaceLine
        };
    }


    // ---------------------------------------------------------------------
    // Live liquid, wave and hazard state.
    // ---------------------------------------------------------------------

    /// <summary>Sets the live liquid level, in room-coordinate pixels.</summary>
    internal void SetLiquidLevel(int line) => BaseY = SurfaceAt(line);

    /// <summary>Replaces the signed liquid speed, keeping the move delay already in
    /// flight.</summary>
    internal void SetLiquidSpeed(SignedEightEight speed) => LiquidLevelSpeed = speed;

    /// <summary>Sets the signed speed and the delay before the liquid starts moving.</summary>
    internal void MoveLiquidAfter(int delay, SignedEightEight speed)
    {
        LiquidLevelSpeed = speed;
        LiquidMoveDelay = WrappingCountdown.Start(delay);
    }

    /// <summary>Sets a new target surface together with the signed speed and the
    /// start delay.</summary>
    internal void MoveLiquidTo(int target, SignedEightEight speed, int delay)
    {
        // Only the target is checked here. A dormant level picks it up on its next pass if the
        // speed points toward it.
        TargetSurface = SurfaceLine(target);
        MoveLiquidAfter(delay, speed);
    }

    /// <summary>Ends the current liquid wait on the next update.</summary>
    internal void EndLiquidWaitNextUpdate() => LiquidMoveDelay = WrappingCountdown.OneFrame;

    /// <summary>Clears the target and stops the liquid with no speed and no delay.</summary>
    internal void HaltLiquid()
    {
        // With no target, a moving level reports arrival on its next pass and goes dormant.
        TargetSurface = null;
        MoveLiquidAfter(0, SignedEightEight.Zero);
    }

    /// <summary>Adopts a replacement room-fx definition for this room. It reloads the
    /// level, target, speed, delay, liquid, look, Visor animation and tint, and keeps
    /// the fx type.</summary>
    internal void ApplyEntry(RoomEffectDefinition definition)
    {
        Ensure.NotNull(definition, nameof(definition));
        // The level keeps its carried fraction, and no surface is published until the next motion
        // pass or priming. A definition with no start level clears the base level. The rise phase
        // is not reset.
        LoadSurfaceAndTarget(definition);
        LiquidLevelSpeed = definition.LiquidLevelSpeed;
        LiquidMoveDelay = WrappingCountdown.Start(definition.LiquidMoveDelay);
        Liquid = definition.Liquid;
        // The look is rebuilt with the kept type, not a type from the new definition.
        overlayLook = RoomEffectOverlayLook.Of(Type, definition.EffectBlend);
        VisorAnimation = definition.VisorAnimation;
        Tint = definition.Tint;
    }

    /// <summary>
    /// The fx's own gameplay-facing recipe: its current tint shades the room
    /// overlay and the status display with the same multiply, while its blend
    /// never takes that route.
    /// </summary>
    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame, nameof(frame));

        if (Tint is not { } fixedTint) return;

        // Fx palette rows feed both the room overlay and the status display's
        // shared palette; each applies the same multiply commit.
        frame.Shade(GameplayPictures.FxOverlay, RoomEffectTintShading.Of(fixedTint));
        frame.Shade(GameplayPictures.Hud, RoomEffectTintShading.Of(fixedTint));
    }

    internal void EnableWaterPhysics()
    {
        // Only water has a surface a room object can enable; any other liquid throws.
        if (Liquid is not RoomWater water)
            throw new InvalidOperationException(
                $"A {Type} room has no water whose surface a room object can enable.");
        Liquid = water.WithSurfaceEnabled();
    }

    private void StepWater(Position16<RoomPixels> camera)
    {
        PlaceLiquid(camera, waterDrift.Whole);
        // The first argument is frames per wave phase and the second is the number of phases. The
        // overlay wave takes 10 frames per phase, and the background wave 6.
        waterOverlayWave = waterOverlayWave.Advanced(WaterWaveDefinitions.OverlayWavePhaseDuration, WaterWaveDefinitions.SurfaceWaveform.Length);

        // Drift is added after placement, so it shows on the next step.
        if (Liquid is RoomWater { SurfaceDrift: true }) waterDrift += WaterSurfaceDrift;
        if (!RunsWaterBackgroundWave) return;

        waterBackgroundWave = waterBackgroundWave.Advanced(WaterWaveDefinitions.BackgroundWavePhaseDuration, WaterWaveDefinitions.BackgroundWaveform.Length);
    }

    /// <summary>Whether this fx type waves the background and its water asks for the
    /// background wave.</summary>
    private bool RunsWaterBackgroundWave =>
        RoomFxTypes.Of(Type).WavesBackground && Liquid is RoomWater { BackgroundWave: true };

    private void AdvanceLiquidMotion(int randomNumber, PowerOnEarthquakeSoundDelay earthquakeSoundDelay)
    {
        StepLiquidRise(randomNumber, earthquakeSoundDelay);
        StepLiquidTide();
        PublishSurface(ComputeTidalYPosition());
    }

    /// <summary>
    /// Lava/acid display step: places the liquid under the camera and, when the liquid
    /// has heat haze, advances the haze wave.
    /// </summary>
    private void StepLavaAcid(Position16<RoomPixels> camera)
    {
        PlaceLiquid(camera, Offset16<OverlayPixels>.Zero);
        // Liquid without vertical or horizontal haze keeps its haze phase unchanged.
        if (Liquid is RoomLavaOrAcid { Haze: HeatHazeDirection.Vertical or HeatHazeDirection.Horizontal })
            lavaAcidHaze = lavaAcidHaze.Advanced(HazePhaseDuration, 16);
    }

    /// <summary>Frames per haze phase: four for vertical haze, six otherwise.</summary>
    private int HazePhaseDuration =>
        Liquid is RoomLavaOrAcid { Haze: HeatHazeDirection.Vertical } ? LavaAcidWaveDefinitions.VerticalWavePhaseDuration : LavaAcidWaveDefinitions.HorizontalWavePhaseDuration;

    /// <summary>
    /// Stepping row for each <see cref="LiquidRisePhase"/>: a dormant level waits for
    /// a target in its speed's direction, a waiting level counts down its delay, and a
    /// moving level steps toward its target.
    /// </summary>
    private IdentityTable<LiquidRisePhase, Action<int, PowerOnEarthquakeSoundDelay>> StepLiquidRiseForLiquidRisePhase =>
        field ??= new IdentityTable<LiquidRisePhase, Action<int, PowerOnEarthquakeSoundDelay>>(new Dictionary<LiquidRisePhase, Action<int, PowerOnEarthquakeSoundDelay>>
        {
            [LiquidRisePhase.Dormant] = (_, _) =>
            {
                int surface = AbsentLiquidSurfaceDepth.Of(BaseLine);
                int target = AbsentLiquidSurfaceDepth.Of(TargetSurface);
                // A dormant level leaves Dormant only when the target lies in the direction of its
                // speed. Zero speed never leaves. A missing level or target compares as the
                // absent-surface depth.
                if (LiquidLevelSpeed > SignedEightEight.Zero
                        ? target > surface
                        : LiquidLevelSpeed.IsNegative && target < surface)
                    liquidRisePhase = LiquidRisePhase.Waiting;
            },
            [LiquidRisePhase.Waiting] = (random, earthquakeSoundDelay) =>
            {
                PublishRisingLiquidFeedback(random, earthquakeSoundDelay);
                // Feedback is published before the countdown, so the quake is held for the whole
                // wait. A delay of one frame, as set by EndLiquidWaitNextUpdate, moves on the next
                // pass.
                LiquidMoveDelay = LiquidMoveDelay.Decrement().Remaining;
                if (LiquidMoveDelay.IsZero) liquidRisePhase = LiquidRisePhase.Moving;
            },
            [LiquidRisePhase.Moving] = (random, earthquakeSoundDelay) =>
            {
                PublishRisingLiquidFeedback(random, earthquakeSoundDelay);
                if (AdvanceBaseYToTarget())
                {
                    // Speed is cleared on arrival, so moving again needs a fresh speed, such as
                    // from MoveLiquidTo.
                    LiquidLevelSpeed = default;
                    liquidRisePhase = LiquidRisePhase.Dormant;
                }
            },
        });

    private void StepLiquidRise(int randomNumber, PowerOnEarthquakeSoundDelay earthquakeSoundDelay) =>
        StepLiquidRiseForLiquidRisePhase[liquidRisePhase](randomNumber, earthquakeSoundDelay);

    /// <summary>
    /// For lava/acid, runs the quake sound countdown and holds the rising-liquid shake
    /// for this pass.
    /// </summary>
    private void PublishRisingLiquidFeedback(int randomNumber, PowerOnEarthquakeSoundDelay earthquakeSoundDelay)
    {
        if (!RoomFxTypes.IsLavaOrAcid(Type)) return;

        HandleEarthquakeSoundEffect(randomNumber, earthquakeSoundDelay);
        // Reset at the start of every motion pass, so it lasts only while the level waits or
        // moves.
        SustainedEarthquake = RoomEarthquakeDefinitions.RisingLiquidShake;
    }

    /// <summary>Counts down to the next lava quake sound; once the count goes negative,
    /// queues the sound and rearms the wait.</summary>
    private void HandleEarthquakeSoundEffect(int randomNumber, PowerOnEarthquakeSoundDelay earthquakeSoundDelay)
    {
        // A silenced room never rearms: with no playback at all the sequence has no
        // reason to advance or draw its random jitter, so both stay put.
        if (QuakeSoundsSilenced) return;

        CountdownStep step = EarthquakeSoundTimer.Decrement();
        EarthquakeSoundTimer = step.Remaining;
        // The sound fires only when the count goes below zero. A wait of 3 therefore queues the
        // sound on the fourth feedback pass.
        if (!step.IsNegative) return;

        sounds.QueueSound((SoundEffectId)EnemySound.Lavaquake, SoundRequestPriority.Normal);

        // The next wait is the current rhythm entry plus the random jitter and the
        // delay's extra frames; the rhythm then moves on to its next entry.
        EarthquakeSoundTimer = WrappingCountdown.Start(EarthquakeSoundRhythm.Current).AddFrames(RoomEarthquakeDefinitions.RisingLiquidSoundJitter.Of(randomNumber) + earthquakeSoundDelay.ExtraFrames);
        EarthquakeSoundRhythm = EarthquakeSoundRhythm.Next;
    }

    /// <summary>Runs the same quake sound countdown for the statue earthquake, without
    /// moving the room's liquid.</summary>
    internal void PublishStatueEarthquakeSound(
        int randomNumber,
        PowerOnEarthquakeSoundDelay earthquakeSoundDelay) =>
        HandleEarthquakeSoundEffect(randomNumber, earthquakeSoundDelay);

    private readonly GameplaySoundRequests sounds;
    private RoomEffectOverlayLook? overlayLook;
    /// <summary>Moves the base level one step toward the target. On reaching or passing
    /// it, the level snaps to the target and arrival is reported. With no target,
    /// arrival is reported at once.</summary>
    private bool AdvanceBaseYToTarget()
    {
        if (TargetSurface is not { } target) return true;

        // With no base level, stepping starts from the absent-surface depth as a loaded surface.
        FixedCoordinate surface = BaseY ?? LoadedSurfaceAt(AbsentLiquidSurfaceDepth.Of(null));
        FixedCoordinate stepped = surface.MovedBy(LiquidLevelSpeed.ToSixteenSixteenDelta());
        int steppedLine = RoomLineOf(stepped);
        bool overshot = LiquidLevelSpeed.IsNegative ? steppedLine <= target : steppedLine > target || steppedLine < 0;
        if (!overshot)
        {
            BaseY = stepped;
            return false;
        }

        // The snap uses the whole target line only; unlike LoadedSurfaceAt, no half-pixel fraction
        // is added here.
        BaseY = FixedCoordinate.FromWhole(target);
        return true;
    }

    /// <summary>Liquid tide: a sine offset of the tide's peak, whose phase step depends
    /// on whether the offset is above the base.</summary>
    internal void StepLiquidTide()
    {
        LiquidTide tide = Liquid?.Tide ?? LiquidTide.None;
        if (tide == LiquidTide.None)
        {
            // With no tide the offset is reset, so a later tidal surface equals the base line.
            TideOffset = SignedSixteenSixteen.Zero;
            return;
        }

        LiquidTideMotion motion = Ensure.Listed(LiquidTideDefinitions.Motions, tide, "tide");
        // The offset uses the phase from before this pass's advance. The quarter-turn shift moves
        // the sine's starting point along the cycle.
        TideOffset = Trigonometry.SineDisplacement((TidePhase - RotationAngle.QuarterTurn).ToTrigonometryAngle(), motion.PeakPixels);
        // The phase step is chosen from the offset just computed. A tide can therefore rise and
        // fall at different rates depending on which side of the base it is.
        AdvanceTidePhase(TideOffset.IsNegative ? motion.AbovePhaseDelta : motion.AtOrBelowPhaseDelta);
    }

    private void AdvanceTidePhase(RotationAngle delta) => TidePhase += delta;

    /// <summary>
    /// The base level moved by this frame's tidal offset, as a room line, or
    /// <see langword="null"/> without a base level.
    /// </summary>
    private int? ComputeTidalYPosition() =>
        BaseY is not { } basePosition ? null : RoomLineOf(basePosition.MovedBy(TideOffset));

    /// <summary>Lava surface line for consumers: the surface line for a lava/acid
    /// liquid, the absent-surface depth otherwise.</summary>
    internal int LavaAcidLine =>
        AbsentLiquidSurfaceDepth.Of(Liquid is RoomLavaOrAcid ? Surface : null);

    /// <summary>Marks this room-fx state so liquid surface motion will not revive.</summary>
    public void StopLiquidMotion() => Motion = LiquidMotion.Stopped;

}
