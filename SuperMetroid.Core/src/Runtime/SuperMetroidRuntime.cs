/*
 * Builds the gameplay subsystems from artwork, assists and session carryover, handing the same
 * shared objects (Samus's frame state, shared game state, time freeze, clock, sprite buffer,
 * active room) to each, and drives them frame by frame. A gameplay frame has two halves. The first
 * steps effects, enemies, Samus and room objects. The tail resolves hits, scrolls, draws, and runs
 * the escape timer, HUD and room mains, then decides the transition and the out-of-health route.
 * If a message box opens in the first half, the tail is stored and runs on the frame the box
 * closes, and frames in between only step the box.
 */
namespace SuperMetroid.Core.Runtime;

using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Runtime.Attract;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World;

/// <summary>The running game: one instance of every gameplay subsystem, constructed once at boot,
/// and the gameplay frame that drives them.</summary>
internal sealed partial class SuperMetroidRuntime : IFrameColourLatch, IStateGraphNode
{
    /// <summary>
    /// The artwork most recently bound; the one-argument BindArtwork compares against it so only
    /// catalogues whose reference changed are reassigned. It is null until the constructor's own
    /// BindArtwork call sets it.
    /// </summary>
    private GameplayArtwork _boundArtwork;
    /// <summary>
    /// A gameplay frame's tail held back because a message box opened mid-frame.
    /// StepMessageBoxFrame takes and clears it when the box closes, so the held tail runs once;
    /// null means no frame is waiting.
    /// </summary>
    private SuspendedGameplayFrameTail?  _suspendedFrameTail;

    internal LiquidWaveAndStatueDescent LiquidWaveAndStatueDescent
    {
        get;
    }

    /// <summary>
    /// Handed to LiquidWaveAndStatueDescent in the constructor, so this property and that object
    /// share one instance.
    /// </summary>
    internal LiquidWaveAndStatueDescentOrder LiquidWaveAndStatueDescentOrder { get; } =
        new LiquidWaveAndStatueDescentOrder();
    /// <summary>
    /// In the constructor it is handed only to the room loader.
    /// </summary>
    internal DoorTransitionFrameCounting DoorFrameCounting { get; } = new DoorTransitionFrameCounting();
    /// <summary>
    /// Built from Player; its TimeIsFrozen flag gates hit resolution and is passed to scrolling,
    /// overlays and room mains, and CheckSamusOutOfHealth sets GameplayTimeFrozen on a refill or
    /// death.
    /// </summary>
    internal GameplayTimeFreeze Freeze
    {
        get;
    }

    internal RoomObjectFramePhase RoomObjectPhase
    {
        get;
    }

    internal GameplayHudSetup HudSetup
    {
        get;
    }

    internal BackgroundScrollPhase BackgroundPhase
    {
        get;
    }

    internal AcceptedFrameBoundary FrameBoundary
    {
        get;
    }

    internal MessageBoxFlow MessageBoxes
    {
        get;
    }

    internal DeathSequenceRunner DeathSequence
    {
        get;
    }

    internal SamusFramePhases SamusPhases
    {
        get;
    }

    internal RoomLoader RoomLoader
    {
        get;
    }

    internal EnemyRoomEffects EnemyRoomEffects
    {
        get;
    }

    /// <summary>
    /// Created before the constructor body runs, so the audio queues, actor drawing and
    /// attract-demo driver built there all share this one session.
    /// </summary>
    internal AttractDemoSession AttractSession { get; } = new AttractDemoSession();
    internal GameplayAudioRequests AudioRequests
    {
        get;
    }

    internal GameplayDisplayState Display
    {
        get;
    }

    internal SamusFrameState Player
    {
        get;
    }

    internal ActiveRoomState Room
    {
        get;
    }

    internal FrameClock Clock
    {
        get;
    }

    internal GameplayOptions Options
    {
        get;
    }

    internal ActiveAssists Assists
    {
        get;
    }

    internal RoomObjectVisuals RoomObjectVisuals
    {
        get;
    }

    internal GameplayActorDrawing ActorDrawing
    {
        get;
    }

    /// <summary>
    /// Written from the camera's horizontal speed on each frame that main scrolling runs, and
    /// shared with Samus initialisation and the room loader.
    /// </summary>
    internal YardKickTrackingDistance YardKickDistance { get; } = new YardKickTrackingDistance();
    private SamusInitialization SamusInitialization
    {
        get;
    }

    /// <summary>
    /// One counter shared by the gameplay fade-out and the room loader.
    /// </summary>
    internal SharedFadeStepCount FadeStepCount { get; } = new SharedFadeStepCount();
    internal UnauthoredBoostCadence UnauthoredBoostCadence
    {
        get;
    }

    internal CameraFractionsKeptAcrossGames CameraFractions
    {
        get;
    }

    internal SamusOverreadServices SamusOverreads
    {
        get;
    }

    internal XrayReveal Xray
    {
        get;
    }

    internal GameplayScreenLayers ScreenLayers
    {
        get;
    }

    internal EscapeRoomEffects EscapeEffects
    {
        get;
    }

    internal EnemyFramePhase EnemyPhase
    {
        get;
    }

    internal AttractDemoDriver AttractDemo
    {
        get;
    }

    internal DoorTransitionRunner DoorTransition
    {
        get;
    }

    internal RuntimeArtwork Artwork
    {
        get;
    }

    /// <summary>
    /// Built from the carryover's random state, earthquake sound delay and stored explored maps, so
    /// those values come from the session rather than starting fresh with this runtime.
    /// </summary>
    public SharedGameState System
    {
        get;
    }

    public GameTimeState GameTime
    {
        get;
    } = new GameTimeState();

    public GameplayActionInput PlayerActions
    {
        get;
    } = new GameplayActionInput();

    public ControllerInputState PlayerButtons
    {
        get;
    } = new ControllerInputState();

    public HeldButtonRepeat PauseHeldButtonRepeat
    {
        get;
    } = new HeldButtonRepeat();

    public EscapeTimer EscapeTimer
    {
        get;
    } = new EscapeTimer();

    internal ColourEffectSessionState ColourEffectSession
    {
        get;
    } = new ColourEffectSessionState();

    /// <summary>The door-transition fade over Samus's colours.</summary>
    internal DoorFade DoorFade
    {
        get;
    }

    /// <summary>The whole-room fade-out shown while no death whiteout is running.</summary>
    internal GameplayFadeOut FadeOut
    {
        get;
    }

    /// <summary>
    /// The sprite buffer filled during the frame: opened by BeginSpriteFrame and finalized after
    /// the escape timer has drawn into it. In the constructor the second buffer, DisplayedSprites,
    /// goes only to the frame boundary.
    /// </summary>
    public SpriteFrameBuffer Sprites
    {
        get;
    } = new SpriteFrameBuffer();

    internal SpriteFrameBuffer DisplayedSprites
    {
        get;
    } = new SpriteFrameBuffer();

    public EnemySession EnemySession
    {
        get;
    }

    /// <summary>The runtime's binding of the boss artwork: Kraid's eye colours and the boss body sheets.</summary>
    internal BossArtworkBinding BossArtwork
    {
        get;
    }

    /// <summary>
    /// Public to set, internal to read; the power bomb advance and Samus's input phase read it on
    /// each gameplay frame.
    /// </summary>
    public SuperMetroidGameState RunningGameState { internal get; set; } = SuperMetroidGameState.MainGameplay;

    internal SamusSuitPickupState SuitPickup
    {
        get;
    } = new SamusSuitPickupState();

    /// <summary>
    /// One charge state shared by Samus initialisation and the room loader.
    /// </summary>
    internal BeamChargeState BeamCharge
    {
        get;
    }

    /// <summary>The message box's open/closed state.</summary>
    public GameplayMessageBoxState MessageBox
    {
        get;
    }

    /// <summary>The HUD's counters and minimap.</summary>
    public HudState Hud
    {
        get;
    }

    /// <summary>The area backgrounds' scroll registers.</summary>
    internal BackgroundScrollState BackgroundScroll
    {
        // Starts with both positions at their defaults and is shared by the x-ray reveal, frame
        // boundary, background phase, enemy phase, room loader and room mains.
        get;
    } = new BackgroundScrollState { ForegroundPosition = default, BackgroundPosition = default };

    /// <summary>
    /// The Samus control frame of the latest full gameplay frame, set before any phase runs, so
    /// even a frame that suspends for a message box updates it. PublishDisplayFrame reads its x-ray
    /// beam step; it stays null until a full gameplay frame has run.
    /// </summary>
    internal SamusControlFrame? LatestGameplayFrame
    {
        get;
        set;
    }

    internal TourianStatueSequenceDependencies TourianStatueDependencies
    {
        get;
    }

    /// <summary>
    /// Order matters: each subsystem is built after those it is given. Artwork must exist before
    /// Samus initialisation reads its Samus artwork, Player before the freeze, fade and assists,
    /// DoorTransition before the room loader and Samus phases, and the room loader before the
    /// attract-demo driver.
    /// </summary>
    internal SuperMetroidRuntime(GameplayAssists assists, GameplayArtwork artwork, GameplaySessionCarryover session)
    {
        _ = Ensure.NotNull(artwork);
        _ = Ensure.NotNull(session);
        // The clock comes from the carryover; it is null-checked when stored below.
        FrameClock clock = session.Clock;
        // Both compatibility objects come from the carryover and must be non-null.
        UnauthoredBoostCadence = Ensure.NotNull(session.Compatibility.UnauthoredBoostCadence);
        CameraFractions = Ensure.NotNull(session.Compatibility.CameraFractions);
        FadeOut = new GameplayFadeOut(FadeStepCount);
        MessageBox = new GameplayMessageBoxState(session.Compatibility.SaveChoiceInput, session.Compatibility.MessageBoxPauses);
        #pragma warning disable CS8601
        SamusOverreads = artwork.SamusOverreads;
        #pragma warning restore CS8601
        System = new SharedGameState(session.GameState.Random, session.GameState.EarthquakeSoundDelay, session.GameState.StoredExploredMaps);
        Display = new GameplayDisplayState();
        Room = new ActiveRoomState();
        Clock = Ensure.NotNull(clock);
        Options = new GameplayOptions();
        // One queue object fills both roles GameplayAudioRequests takes, and it is tied to the
        // attract session.
        SessionGameplayAudioQueues songsAndSounds = new SessionGameplayAudioQueues(session.Audio, AttractSession);
        AudioRequests = new GameplayAudioRequests(songsAndSounds, songsAndSounds);
        // The enemy session is tied to these sheets and frame displays; BindArtwork throws for
        // artwork whose enemy sheets or frame displays are different objects.
        EnemySession = new EnemySession(AudioRequests, artwork.EnemyOverreads, artwork.BossAndIntroOverreads, artwork.EnemySheets, artwork.EnemyFrameDisplays);
        BeamCharge = new BeamChargeState();
        BossArtwork = new BossArtworkBinding(
            artwork.ScreenContent.CeresRidleyGetawayBoostDelays,
            artwork.ScreenContent.EscapeTypewriter,
            artwork.ScreenContent.MotherBrainRainbowBeamColours,
            artwork.KraidEyes,
            artwork.BossBodySheets);
        Hud = new HudState(artwork.ScreenContent.GameplayHud);
        // RuntimeArtwork receives its catalogues here and again from the BindArtwork call at the
        // end, which, with no previous artwork, reassigns each listed one.
        Artwork = new RuntimeArtwork(new RuntimeArtworkDependencies
        {
            ScreenContent = artwork.ScreenContent,
            SpriteSheets = artwork.SpriteSheets,
            SamusBodyArt = artwork.SamusBodyArt,
            SamusShownFrames = artwork.SamusShownFrames,
            GrappleFlarePlacement = artwork.GrappleFlarePlacement,
            GrappleSwingFrames = artwork.GrappleSwingFrames,
            ProjectileFrameBindings = artwork.ProjectileFrameBindings,
            ChargeFlarePlacement = artwork.ChargeFlarePlacement,
            RoomBlockSheets = artwork.RoomBlockSheets,
            RoomVisualLayouts = artwork.RoomVisualLayouts,
            RoomLevelStreams = artwork.RoomLevelStreams,
            BossArtwork = BossArtwork,
            Room = Room,
            Hud = Hud
        });
        SamusInitialization = new SamusInitialization(AudioRequests, SamusOverreads, UnauthoredBoostCadence, BeamCharge, Artwork.SamusArtwork, YardKickDistance);
        // Samus's starting state comes from Initialize and becomes the one Player that every later
        // subsystem shares.
        Player = new SamusFrameState(SamusInitialization.Initialize());
        // The door fade works on Player's colours, so it must be built after Player.
        DoorFade = new DoorFade(Player.Colours);
        Freeze = new GameplayTimeFreeze(Player);
        // Assists combine Player and System with the assists given at construction.
        Assists = new ActiveAssists(Player, System, assists);
        TourianStatueDependencies = new TourianStatueSequenceDependencies
        {
            Player = Player,
            System = System,
            Assists = Assists,
            Freeze = Freeze
        };
        HudSetup = new GameplayHudSetup(new GameplayHudSetupDependencies
        {
            Artwork = Artwork,
            Hud = Hud
        });
        ScreenLayers = new GameplayScreenLayers();
        Xray = new XrayReveal(BackgroundScroll, System, artwork.XrayRevealVisuals);
        // The runtime passes itself as the colour latch; its LatchColours builds the frame paint
        // from the door fade and either the death whiteout or the fade-out.
        FrameBoundary = new AcceptedFrameBoundary(new AcceptedFrameBoundaryDependencies
        {
            Colours = this,
            Input = new AcceptedFrameInput(
                PlayerActions,
                PlayerButtons,
                Options,
                Clock),
            Hud = Hud,
            BackgroundScroll = BackgroundScroll,
            Display = Display,
            DisplayedSprites = DisplayedSprites,
            ScreenLayers = ScreenLayers,
            Sprites = Sprites,
            Player = Player,
            Room = Room,
            SuitPickup = SuitPickup,
            Xray = Xray
        });
        BackgroundPhase = new BackgroundScrollPhase(BackgroundScroll);
        ActorDrawing = new GameplayActorDrawing(new GameplayActorDrawingDependencies
        {
            Artwork = Artwork,
            AttractSession = AttractSession,
            PlayerActions = PlayerActions,
            Display = Display,
            Freeze = Freeze,
            Clock = Clock,
            Sprites = Sprites,
            Player = Player
        });
        EnemyRoomEffects = new EnemyRoomEffects(new EnemyRoomEffectsDependencies
        {
            EscapeTimer = EscapeTimer,
            System = System
        });
        EnemyPhase = new EnemyFramePhase(new EnemyFramePhaseDependencies
        {
            BackgroundScroll = BackgroundScroll,
            PlayerActions = PlayerActions,
            EnemyRoomEffects = EnemyRoomEffects,
            Freeze = Freeze,
            Clock = Clock,
            Sprites = Sprites,
            Player = Player
        });
        LiquidWaveAndStatueDescent = new LiquidWaveAndStatueDescent(
            Freeze,
            System,
            LiquidWaveAndStatueDescentOrder);
        // Built before the room loader and Samus phases, which take the runner and its Passage.
        DoorTransition = new DoorTransitionRunner(new DoorTransitionRunnerDependencies
        {
            ActorDrawing = ActorDrawing,
            Display = Display,
            EnemyPhase = EnemyPhase,
            LiquidWaveAndStatueDescent = LiquidWaveAndStatueDescent,
            Clock = Clock,
            FrameBoundary = FrameBoundary,
            Sprites = Sprites,
            System = System,
            Freeze = Freeze
        });
        EscapeEffects = new EscapeRoomEffects(
            Freeze,
            Clock,
            System);
        RoomObjectVisuals = new RoomObjectVisuals(artwork.RoomObjects);
        RoomLoader = new RoomLoader(new RoomLoaderDependencies
        {
            AudioRequests = AudioRequests,
            EnemySession = EnemySession,
            BossArtwork = BossArtwork,
            ColourEffectSession = ColourEffectSession,
            TourianStatueDependencies = TourianStatueDependencies,
            RoomObjectVisuals = RoomObjectVisuals,
            BeamCharge = BeamCharge,
            Artwork = Artwork,
            BackgroundScroll = BackgroundScroll,
            PlayerActions = PlayerActions,
            Display = Display,
            DoorTransition = DoorTransition,
            EnemyRoomEffects = EnemyRoomEffects,
            GameTime = GameTime,
            Hud = Hud,
            Clock = Clock,
            DoorFrameCounting = DoorFrameCounting,
            Options = Options,
            Player = Player,
            Room = Room,
            System = System,
            Assists = Assists,
            SamusOverreads = SamusOverreads,
            ScrollCellsPastRoomScreens = artwork.ScrollCellsPastRoomScreens,
            UnauthoredBoostCadence = UnauthoredBoostCadence,
            CameraFractions = CameraFractions,
            FadeStepCount = FadeStepCount,
            YardKickDistance = YardKickDistance,
            SamusInitialization = SamusInitialization
        });
        AttractDemo = new AttractDemoDriver(new AttractDemoDriverDependencies
        {
            AttractSession = AttractSession,
            PlayerActions = PlayerActions,
            HudSetup = HudSetup,
            FrameBoundary = FrameBoundary,
            Player = Player,
            Room = Room,
            RoomLoader = RoomLoader,
            System = System
        });
        DeathSequence = new DeathSequenceRunner(new DeathSequenceRunnerDependencies
        {
            Display = Display,
            FrameBoundary = FrameBoundary,
            Sprites = Sprites,
            Player = Player
        });
        MessageBoxes = new MessageBoxFlow(new MessageBoxFlowDependencies
        {
            AudioRequests = AudioRequests,
            Freeze = Freeze,
            Hud = Hud,
            SuitPickup = SuitPickup,
            System = System
        });
        RoomObjectPhase = new RoomObjectFramePhase(new RoomObjectFramePhaseDependencies
        {
            PlayerActions = PlayerActions,
            PlayerButtons = PlayerButtons,
            Options = Options,
            Freeze = Freeze,
            MessageBox = MessageBox,
            MessageBoxes = MessageBoxes,
            Player = Player
        });
        SamusPhases = new SamusFramePhases(new SamusFramePhasesDependencies
        {
            AttractDemo = AttractDemo,
            PlayerActions = PlayerActions,
            Freeze = Freeze,
            GameTime = GameTime,
            Clock = Clock,
            Options = Options,
            Assists = Assists,
            Player = Player,
            System = System,
            DoorPassage = DoorTransition.Passage
        });
        // Samus's colours take their starting look before the artwork is bound.
        Player.Colours.ShowStarting();

        // With _boundArtwork still null, this binds every listed catalogue and sets _boundArtwork,
        // which the MemberNotNull attribute on the two-argument overload reports to the compiler.
        BindArtwork(artwork);
    }

    /// <summary>Rebinds every artwork handle to the given artwork, against the artwork bound before.</summary>
    internal void BindArtwork(GameplayArtwork artwork) => BindArtwork(artwork, _boundArtwork);

    /// <summary>
    /// Rebinds against an explicit previous artwork; passing null reassigns every listed catalogue.
    /// The attribute tells the compiler _boundArtwork is set once this returns.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(_boundArtwork))]
    internal void BindArtwork(GameplayArtwork artwork, GameplayArtwork previous)
    {
        _ = Ensure.NotNull(artwork);
        // Enemy sheets and frame displays are fixed by the EnemySession built in the constructor,
        // so artwork naming other objects is refused before anything changes, leaving the current
        // binding intact.
        if (!ReferenceEquals(artwork.EnemySheets, EnemySession.Sheets) || !ReferenceEquals(artwork.EnemyFrameDisplays,
                                                                            EnemySession.FrameDisplays))
        {
            throw new InvalidOperationException(
                "A runtime draws its enemies from the sheets and frame " +
                "displays it was built with.");
        }
        // The new artwork becomes the baseline for the next one-argument call, even when nothing
        // below is reassigned.
        _boundArtwork = artwork;
        // A handle only changes when the incoming artwork names a different catalogue.
        void Bind<T>(Func<GameplayArtwork, T> catalog, Action<T> bind) where T : class
        {
            // The catalogue is read from both artworks with the same selector. Reference equality
            // decides, so an equal but separate catalogue object is still rebound. For example,
            // new artwork differing only in SpriteSheets reassigns just Artwork.SpriteSheets.
            T incoming = catalog(artwork);
            if (previous is null || !ReferenceEquals(catalog(previous), incoming))
            {
                bind.Invoke(incoming);
            }
        }
        // Only these fifteen catalogues are rebound; catalogues handed out in the constructor but
        // not listed here, such as the overreads and scroll cells, keep their first binding.
        Bind(a => a.ScreenContent, value => Artwork.ScreenContent = value);
        Bind(a => a.SamusBodyArt, value => Artwork.SamusBodyArt = value);
        Bind(a => a.SamusShownFrames, value => Artwork.SamusShownFrames = value);
        Bind(a => a.RoomBlockSheets, value => Artwork.RoomBlockSheets = value);
        Bind(a => a.RoomVisualLayouts, value => Artwork.RoomVisualLayouts = value);
        Bind(a => a.RoomLevelStreams, value => Artwork.RoomLevelStreams = value);
        // Room objects and the x-ray reveal take the new catalogue through their own Rebind
        // methods instead of a property.
        Bind(a => a.RoomObjects, RoomObjectVisuals.Rebind);
        Bind(a => a.XrayRevealVisuals, Xray.Rebind);
        Bind(a => a.ProjectileFrameBindings, value => Artwork.ProjectileFrameBindings = value);
        Bind(a => a.SpriteSheets, value => Artwork.SpriteSheets = value);
        Bind(a => a.ChargeFlarePlacement, value => Artwork.ChargeFlarePlacement = value);
        Bind(a => a.GrappleFlarePlacement, value => Artwork.GrappleFlarePlacement = value);
        Bind(a => a.GrappleSwingFrames, value => Artwork.GrappleSwingFrames = value);
        Bind(a => a.KraidEyes, value => BossArtwork.KraidEyes = value);
        Bind(a => a.BossBodySheets, value => BossArtwork.BodySheets = value);
    }

    /// <summary>
    /// Runs a gameplay frame without a room or Samus.
    /// </summary>
    /// <param name="controllerInput">The controller presented to the accepted-frame boundary.</param>
    public void RunBlankGameplayFrame(ControllerButton controllerInput)
    {
        // A blank frame still passes the accepted-frame boundary with this input and opens and
        // finalizes a sprite frame with nothing drawn; no room, enemy or Samus phase runs before
        // the room loader's short counter is restarted.
        FrameBoundary.BeginAcceptedFrame(controllerInput);
        Sprites.BeginFrame();
        Sprites.FinalizeFrame();
        RoomLoader.RestartShortCounterDuringDoorScroll();
    }

    /// <summary>Runs one gameplay frame.</summary>
    /// <param name="playerInput">The controller bits this frame accepts.</param>
    /// <param name="request">The frame's requested owner and its after-boundary step.</param>
    /// <param name="loaded">The active room scope.</param>
    /// <returns>How the frame leaves gameplay and Samus's out-of-health route.</returns>
    public RuntimeFrameOutcome StepFrame(
        ControllerButton playerInput,
        RuntimeFrameRequest request,
        RoomScope loaded
    )
    {
        _ = Ensure.NotNull(request);
        _ = Ensure.NotNull(loaded);
        SamusState samus = Player.Samus;
        // The assist loadout is granted to the current Samus before the ammo guard begins.
        Assists.GrantLoadoutToNewSamus(samus);
        // The guard starts from the current ammo assist and must be completed on every path; the
        // update paths and UpdateHud complete it too, so Complete can run more than once in a
        // frame.
        AmmoLoanGuard infiniteAmmoGuard = AmmoLoanGuard.Begin(Assists.Current.AmmoNeverRunsOut, samus);
        try
        {
            return StepFrameGuarded(playerInput, request, infiniteAmmoGuard, loaded, samus);
        }
        finally
        {
            infiniteAmmoGuard.Complete();
            // The finally block completes the guard and restores attract-demo input even if the
            // frame throws; DrawGameplayActors also restores attract input earlier on frames whose
            // tail runs.
            AttractDemo.RestoreAttractPlayerInput();
        }
    }

    private RuntimeFrameOutcome StepFrameGuarded(
        ControllerButton playerInput,
        RuntimeFrameRequest frameRequest,
        AmmoLoanGuard infiniteAmmoGuard,
        RoomScope room,
        SamusState samus
    )
    {
        // While a box is open the frame belongs to it: no accepted-frame boundary, random draw or
        // phase runs, only the box's step.
        if (MessageBox.IsActive)
        {
            // The box's message id and Samus's input lock are recorded as they stand at frame
            // start; DecideTransition later looks for a closed map-data box, and PauseCheckAdmits
            // for a frame that began locked.
            GameplayUpdateStart messageBoxStart = new GameplayUpdateStart(
                MessageBox.MessageId,
                samus.Control.InputLocked);
            return StepMessageBoxFrame(playerInput, messageBoxStart, frameRequest.Owner, infiniteAmmoGuard, room, samus);
        }

        // Starts the frame proper; the owner returned comes from the request's after-boundary step
        // and may differ from the requested one.
        GameplayUpdateOwner frameOwner = BeginAcceptedGameplayFrame(playerInput, frameRequest, room);
        // No box was open when this frame started, so the start carries no message id.
        GameplayUpdateStart start = new GameplayUpdateStart(null, samus.Control.InputLocked);

        // First-half order: liquid wave and statue descent, one random draw, room effects, enemy
        // processing list, colour effects, a fresh sprite frame, then the enemy and Samus updates.
        RunLiquidWaveAndStatueDescent(room, samus);
        DrawUpdateRandomNumber();
        RunEffectsBeforePhase(room, samus);
        // The context captures Samus's position at frame start; the early enemy update falls back
        // to its camera point when the camera holds no scrolled checkpoint.
        GameplayFrameContext context = new GameplayFrameContext(samus.Position);
        LatestGameplayFrame = context.Samus;
        PrepareEnemyProcessingList(room);
        RunColourEffects(room, samus);
        BeginSpriteFrame();
        // Non-null only when the enemy update ran ahead of Samus, which happens when grounded
        // movement is disabled.
        EnemyFrameResult? preDispatch = PrepareEnemiesAndEarlyEnemyUpdate(context, room, samus);
        // Non-null only when Samus movement is enabled and the enemies did not already run first,
        // so at most one of the two results is non-null and the gunship check below takes
        // whichever exists.
        EnemyFrameResult? dispatch = RunSamusAndEnemyUpdate(
            context,
            samus,
            room,
            frameOwner.RunsLowHealthCheck);
        SamusControlMode gameplayContextMode = context.Samus.Mode;
        // A Fatal movement mode means the death sequence owns Samus: enemy projectiles are skipped
        // and the object phase is told so.
        bool deathOwnsSamus = gameplayContextMode.Movement == SamusMovementMode.Fatal;
        if (!deathOwnsSamus)
            DoorTransition.RunEnemyProjectiles(room, samus);
        RoomObjectPhase.RunObjectPhase(deathOwnsSamus, samus, room);
        // A gunship save prompt reported by this frame's enemy pass opens its box here, before the
        // tail is decided, so it can suspend the tail just as a room object's box does.
        OpenGunshipPrompt(preDispatch ?? dispatch);

        // Mode, previous camera point and death step are captured now because the tail may run on
        // a later frame, after the box closes, and must use this frame's values.
        SuspendedGameplayFrameTail tail = new SuspendedGameplayFrameTail(
            context.Samus.Mode,
            context.Samus.PreviousCameraPoint,
            context.Samus.DeathSequenceStep);

        // A box opened by a room object or the gunship prompt holds the tail back; this frame then
        // only decides its transition, in which pause, door and map-station exits are ruled out
        // while the box is open.
        if (SuspendTailForMessageBox(tail))
        {
            return EndUpdateWithoutGameplayTail(start, frameOwner, infiniteAmmoGuard, room, samus);
        }
        else
        {
            return FinishGameplayFrame(
                tail,
                start,
                frameOwner,
                infiniteAmmoGuard,
                room,
                samus);
        }
    }

    private GameplayUpdateOwner BeginAcceptedGameplayFrame(
        ControllerButton playerInput,
        RuntimeFrameRequest frameRequest,
        RoomScope room)
    {
        // Impact audio opens in the gameplay context before the boundary, and screen layers are
        // chosen for the room after it.
        room.Projectiles.ImpactAudio.BeginImpactAudioFrame(ImpactAudioContext.Gameplay);
        FrameBoundary.BeginAcceptedFrame(playerInput);
        GameplayUpdateOwner frameOwner = frameRequest.AfterFrameBoundary(frameRequest.Owner);
        ScreenLayers.Choose(room);
        return frameOwner;
    }

    private void RunLiquidWaveAndStatueDescent(RoomScope room, SamusState samus)
    {
        // Statue descent and liquid waves advance first, then the power bomb explosion with this
        // frame's actions and the running game state.
        LiquidWaveAndStatueDescent.Advance(room.RoomObjects, room);
        room.BombProjectiles.AdvancePowerBombExplosion(samus, PlayerActions.Current, RunningGameState);
    }

    /// <summary>
    /// One value is drawn from the shared generator on each full gameplay frame; message-box frames
    /// and blank frames draw none.
    /// </summary>
    private void DrawUpdateRandomNumber() => System.NextRandom();

    private void RunEffectsBeforePhase(RoomScope room, SamusState samus)
    {
        room.CeresHaze?.Step();
        if (SuitPickup.IsActive)
        {
            SuitPickup.Step(samus, Player.Colours);
        }

        // Enemies that step with room effects do so before the FX overlay steps.
        foreach (IStepWithRoomEffects statue in room.Enemies.DisplaySources.RoomEffectSteps)
        {
            statue.StepWithRoomEffects();
        }

        // The overlay gets the camera, the freeze state and firefly darkness; a sustained
        // earthquake it reports is passed on to the enemies' earthquake.
        room.FxOverlay.Step(room.ArtworkFrames, new RoomFxOverlayFrame
        {
            Camera = room.Camera.PixelPosition,
            TimeIsFrozen = Freeze.TimeIsFrozen,
            FirefleaDarkness = room.Enemies.RoomStatus.FirefleaDarkness
        });
        if (room.FxOverlay.SustainedEarthquake is { } earthquake)
        {
            room.Enemies.Earthquake.Sustain(earthquake);
        }
        // Liquid physics are reconfigured only when the FX type shows liquid; otherwise Samus
        // keeps her earlier settings.
        if (RoomFxTypes.ShowsLiquid(room.FxOverlay.Type))
        {
            samus.LiquidPhysics.ConfigureFor(room.FxOverlay);
        }
    }

    /// <summary>
    /// The enemy list is prepared from the camera's pixel position, before colour effects and the
    /// sprite frame.
    /// </summary>
    private static void PrepareEnemyProcessingList(RoomScope room) =>
        room.Enemies.PrepareEnemyProcessingList(room.Camera.PixelPosition);

    private void RunColourEffects(RoomScope room, SamusState samus)
    {
        // Room colour effects step only when the room runs them, no door passage is under way and
        // x-ray hasn't suspended them; their output is then laid over the suit, shown as escape
        // shutter flashes and given to glowing enemies.
        if (room.ColourEffects.ColourEffectsRun && !DoorTransition.Passage.IsUnderWay && !samus.Xray.AreColourEffectsSuspended)
        {
            ColourEffectSystem colourEffects = room.ColourEffects;
            ColourEffectInputs inputs = new ColourEffectInputs
            {
                SamusY = samus.Position.Y.Whole,
                EquippedItems = samus.EquippedItems,
                AreaMiniBossDefeated = System.HasDefeatedAnyOf(room.Room.Area,
                    DefeatedBosses.AreaMiniBoss),
                Samus = Player,
                FrameCounter = Clock.Counter
            };
            colourEffects.Step(inputs);
            
            foreach ((ColourEffectColours colours, ColourEffectFrame layer) in room.ColourEffects.SuitShown)
            {
                Player.Colours.LayOverSuit(ColourEffectShades.Of(colours, layer));
            }

            foreach (ColourEffectFrame shutterFrame in room.ColourEffects.ShutterFlashShown)
            {
                room.Enemies.ShowEscapeShutterFlash(shutterFrame);
            }

            foreach ((IGlowingEnemy enemy, ColourEffectFrame layer) in room.ColourEffects.GlowsShown)
            {
                enemy.ShowGlow(layer);
            }
        }

        // The hyper beam's colour effect needs only the room's ColourEffectsRun, so it keeps
        // stepping during a door passage or an x-ray suspension.
        if (room.ColourEffects.ColourEffectsRun)
        {
            HyperBeamColourEffectState? hyperBeamColourEffect = samus.Drained.HyperBeamColourEffect;
            hyperBeamColourEffect?.Step(Player.Colours);
        }
    }

    private void BeginSpriteFrame() => Sprites.BeginFrame();

    private EnemyFrameResult? PrepareEnemiesAndEarlyEnemyUpdate(
        GameplayFrameContext context,
        RoomScope room,
        SamusState samus)
    {
        // Preparing the enemy frame happens whether or not the enemies update ahead of Samus.
        EnemyFramePhase.PrepareEnemyFrame(room, samus);
        
        SamusControlFrame contextSamus = context.Samus;
        // The enemy update runs here, ahead of Samus, when grounded movement is disabled;
        // otherwise null is returned and RunSamusAndEnemyUpdate runs it later.
        contextSamus.RecordEnemyUpdateRanFirst(!Player.GroundedSamusMovementEnabled);
        if (!contextSamus.EnemyUpdateRanFirst)
        {
            return null;
        }

        bool samusInputLocked = samus.Control.InputLocked;
        // The checkpoint is the camera's previous Samus point when it holds a scrolled checkpoint,
        // else the frame-start camera point.
        EnemyFrameResult result = EnemyPhase.RunEnemyUpdatePhase(EnemyProcessingList.Prepared,
            SamusScrollCheckpoint.At(room.Camera.PreviousSamusPoint is SamusScrolledCheckpoint { Point: var checkpoint }
                ? checkpoint
                : context.SamusCameraPointAtFrameStart), room, samus);
        // Records whether this enemy pass unlocked Samus: true only if input was locked before the
        // pass and is unlocked after it.
        contextSamus.RecordEnemyUpdateReleasedInputLock(samusInputLocked && !samus.Control.InputLocked);
        return result;
    }

    private EnemyFrameResult? RunSamusAndEnemyUpdate(
        GameplayFrameContext context,
        SamusState samus,
        RoomScope room,
        bool runsLowHealthCheck)
    {
        SamusControlFrame contextSamus = context.Samus;
        SamusPhases.RunInputPhase(
            contextSamus,
            RunningGameState,
            samus,
            context.SamusCameraPointAtFrameStart,
            room);

        // The late enemy pass needs movement enabled and no earlier enemy pass; it uses the
        // control frame's previous camera point as its checkpoint.
        EnemyFrameResult? enemyPass = contextSamus.MovementEnabled && !contextSamus.EnemyUpdateRanFirst ? 
            EnemyPhase.RunEnemyUpdatePhase(
                    EnemyProcessingList.Prepared,
                SamusScrollCheckpoint.At(contextSamus.PreviousCameraPoint),
                room,
                samus) : null;
        
        // Samus is resampled after any enemy pass and only then moves, running the low-health
        // check when the frame owner asks for it.
        SamusPhases.RunPostEnemyUpdateResample(contextSamus, samus, room);
        SamusPhases.RunMovementPhase(
            contextSamus,
            samus,
            runsLowHealthCheck,
            room);
        return enemyPass;
    }

    private void OpenGunshipPrompt(EnemyFrameResult? enemyPass)
    {
        if (enemyPass is { } result)
        {
            // Only the first prompt request of the frame is used.
            GunshipSavePromptRequested? prompt = result.All<GunshipSavePromptRequested>().FirstOrDefault();
            if (prompt is not null)
            {
                // A room object's box and the gunship prompt can't both open in one frame; this
                // throws if a box is already active.
                if (MessageBox.IsActive)
                {
                    throw new InvalidOperationException(
                        "A room object's message box and the gunship save prompt opened in one gameplay frame.");
                }
                // The box starts from the current buttons and bindings, and the flow then awaits a
                // gunship-save answer carrying the prompt.
                MessageBox.Begin(GameplayMessageId.GunshipSaveConfirmation, PlayerButtons.Current, Options.ControllerBindings);
                MessageBoxes.Await(new MessageBoxOutcome.GunshipSaveAnswer(prompt.Prompt));
            }
        }
    }

    private bool SuspendTailForMessageBox(SuspendedGameplayFrameTail tail)
    {
        // With no box open the tail runs now; otherwise it is stored for the frame the box closes.
        if (!MessageBox.IsActive)
        {
            return false;
        }
        _suspendedFrameTail = tail;
        return true;
    }

    /// <summary>
    /// A frame spent inside an open message box: only the box steps, reading this frame's
    /// controller. When it closes, what waited on it is resolved, and the gameplay frame the box
    /// suspended runs its tail (scrolling, drawing, HUD, room mains) to its end. A save the
    /// answer earned is handed on with the frame's outcome.
    /// </summary>
    private RuntimeFrameOutcome StepMessageBoxFrame(
        ControllerButton playerInput,
        GameplayUpdateStart start,
        GameplayUpdateOwner owner,
        AmmoLoanGuard infiniteAmmoGuard,
        RoomScope room,
        SamusState samus)
    {
        // The box reads this frame's raw controller input; choice moves and the gunship saving
        // sound are reported to the message-box flow as they happen.
        MessageBoxStep step = MessageBox.Step(playerInput);
        if (step is MessageBoxStep.ChoiceMoved)
        {
            MessageBoxes.SaveChoiceMoved();
        }
        else if (step is MessageBoxStep.SavingSoundStarted)
        {
            MessageBoxes.GunshipSavingSoundStarted();
        }
        // Until the box closes, each frame ends with only the transition decision.
        if (step is not MessageBoxStep.Closed closed)
        {
            return EndUpdateWithoutGameplayTail(start, owner, infiniteAmmoGuard, room, samus);
        }

        // Taken before resolving, so the tail runs once; a box with no suspended frame behind it
        // updates the counters itself.
        SuspendedGameplayFrameTail? suspended = _suspendedFrameTail;
        _suspendedFrameTail = null;
        // The closed box may yield a save; it is attached to whichever outcome follows, and
        // CompletedSave is set from it even when it is null.
        SaveStationPersistenceRequest? save = MessageBoxes.ResolveClosedMessageBox(closed, suspended is not null, room, samus);
        RuntimeFrameOutcome outcome = suspended is { } tail
            ? FinishGameplayFrame(tail, start, owner, infiniteAmmoGuard, room, samus)
            : EndUpdateWithoutGameplayTail(start, owner, infiniteAmmoGuard, room, samus);
        return outcome with { CompletedSave = save };
    }

    private RuntimeFrameOutcome FinishGameplayFrame(
        SuspendedGameplayFrameTail tail,
        GameplayUpdateStart start,
        GameplayUpdateOwner owner,
        AmmoLoanGuard infiniteAmmoGuard,
        RoomScope room,
        SamusState samus)
    {
        // Death ownership is judged from the mode captured when the tail was made, not from
        // Samus's mode now.
        bool deathOwnsSamus = tail.Mode.Movement == SamusMovementMode.Fatal;
        // Tail order: hits, Ceres elevator arrival, scrolling, drawing, escape timer, sprite
        // finalization, HUD, room mains, then the transition and health checks.
        ResolveEnemyProjectileAndPowerBombHits(room, samus, deathOwnsSamus);
        StepCeresElevatorArrival(room, samus, deathOwnsSamus);
        RunMainScrolling(room, samus, tail.PreviousCameraPoint, deathOwnsSamus);
        DrawGameplayActors(room, samus, tail);
        // Time is up if the escape timer ran out this frame or, failing that, if the owner may
        // return to a time-up with the timer expired after the Zebes timebomb was set.
        // RunEscapeTimer always runs first, so the timer is still drawn.
        bool timeUp = RunEscapeTimer(tail, owner) || ReturnsToTimeUp(owner);
        // Sprites are finalized after the escape timer has drawn into them.
        Sprites.FinalizeFrame();
        UpdateHud(infiniteAmmoGuard, room, samus);
        // A first decision with no room-main outcome says whether the frame would stay in
        // gameplay; only then may room mains allow a Ceres elevator departure. For example, a
        // newly pressed Start admitted as a pause gives Pause here, so the departure is
        // disallowed.
        bool beforeRoomMain = owner.IsMainGameplay
            && DecideTransition(start, owner, timeUp, RoomMainOutcome.None, room, samus) is GameplayUpdateTransition.Stays;
        RoomMainOutcome roomMain = RunRoomMains(beforeRoomMain, room, samus);
        // The second decision adds the room-main outcome, so an elevator departure can replace
        // Stays.
        GameplayUpdateTransition transition = DecideTransition(start, owner, timeUp, roomMain, room, samus);
        // The out-of-health route follows the transition, because a death is only taken when the
        // frame stays in main gameplay.
        SamusOutOfHealthRoute samusHealthRoute = CheckSamusOutOfHealth(samus, owner, transition, room);

        // Play time advances for owners that count it, except on frames where death was withheld.
        if (owner.CountsPlayTime && samusHealthRoute != SamusOutOfHealthRoute.DeathWithheld)
        {
            GameTime.Step();
        }

        // Room shaking, hurt timers and the guard's completion close each tail.
        room.Enemies.HandleRoomShaking(Freeze.TimeIsFrozen);
        DecrementHurtTimers(room, samus);
        infiniteAmmoGuard.Complete();

        return new RuntimeFrameOutcome(transition, samusHealthRoute);
    }

    private RuntimeFrameOutcome EndUpdateWithoutGameplayTail(
        GameplayUpdateStart start,
        GameplayUpdateOwner owner,
        AmmoLoanGuard infiniteAmmoGuard,
        RoomScope room,
        SamusState samus)
    {
        // Without a tail there is no time-up and no room-main outcome to weigh.
        GameplayUpdateTransition transition = DecideTransition(start,
            owner,
            startsTimeUp: false,
            RoomMainOutcome.None,
            room,
            samus);
        // While the box is still open Samus's health isn't checked; once it has closed with no
        // frame behind it, the check runs.
        SamusOutOfHealthRoute samusHealthRoute = MessageBox.IsActive
            ? SamusOutOfHealthRoute.NotChecked
            : CheckSamusOutOfHealth(samus, owner, transition, room);
        infiniteAmmoGuard.Complete();
        return new RuntimeFrameOutcome(transition, samusHealthRoute);
    }

    private SamusOutOfHealthRoute CheckSamusOutOfHealth(
        SamusState samus,
        GameplayUpdateOwner owner,
        GameplayUpdateTransition transition,
        RoomScope room)
    {
        // The route is decided first, which can lift health to 1 under the cannot-die assist, but
        // only owners that enter the route act on it.
        SamusOutOfHealthRoute route = DecideSamusOutOfHealthRoute(samus, owner, transition);
        if (!owner.EntersOutOfHealthRoute)
        {
            return route;
        }

        // A reserve refill or a death freezes gameplay time; a refill also clears the entered door
        // from the door contacts.
        if (route is SamusOutOfHealthRoute.ReserveRefill or SamusOutOfHealthRoute.Death)
        {
            Freeze.GameplayTimeFrozen = true;
        }
        if (route == SamusOutOfHealthRoute.ReserveRefill)
        {
            room.RoomObjects.DoorContacts.ForgetEnteredDoor();
        }
        return route;
    }

    private SamusOutOfHealthRoute DecideSamusOutOfHealthRoute(
        SamusState samus,
        GameplayUpdateOwner owner,
        GameplayUpdateTransition transition)
    {
        // Worked cases: health 0 with the cannot-die assist becomes 1 and returns HasHealth;
        // health 0 with an auto reserve holding energy returns ReserveRefill; any other health 0
        // returns Death only in main gameplay when the transition stays, else DeathWithheld.
        if (Assists.Current.SamusCannotDie && samus.Health == 0)
        {
            samus.Health = 1;
        }
        if (samus.Health > 0)
        {
            return SamusOutOfHealthRoute.HasHealth;
        }
        if (samus.ReserveTankMode == ReserveTankMode.Auto && samus.ReserveEnergy != 0)
        {
            return SamusOutOfHealthRoute.ReserveRefill;
        }
        return owner.IsMainGameplay && transition is GameplayUpdateTransition.Stays
            ? SamusOutOfHealthRoute.Death
            : SamusOutOfHealthRoute.DeathWithheld;
    }

    private GameplayUpdateTransition DecideTransition(
        GameplayUpdateStart start,
        GameplayUpdateOwner owner,
        bool startsTimeUp,
        RoomMainOutcome roomMain,
        RoomScope room,
        SamusState samus)
    {
        // Checks run in priority order and the first match wins: time up, gunship takeoff, map
        // station, pause, Ceres departure, door, stay.
        if (startsTimeUp)
        {
            return new GameplayUpdateTransition.TimeUp();
        }
        if (room.Enemies.LastEnemyFrame.Reports(new GunshipEvent(GunshipFrameEvent.EscapeTakeoffCompleted)))
        {
            return new GameplayUpdateTransition.LeavesZebes();
        }
        // start.MessageBox is set only on frames that began with a box open, so the map-station
        // pause comes on the frame the map-data box closes.
        if (start.MessageBox == GameplayMessageId.MapDataAccessCompleted && !MessageBox.IsActive)
        {
            return new GameplayUpdateTransition.MapStationPause();
        }
        if (PauseCheckAdmits(start, owner, room, samus))
        {
            return new GameplayUpdateTransition.Pause();
        }
        if (roomMain == RoomMainOutcome.CeresElevatorTookSamus)
        {
            return new GameplayUpdateTransition.CeresDeparture();
        }

        // A door entered while a box is open waits; the door check follows pause, though
        // PauseCheckAdmits itself refuses a pause on a door frame.
        if (room.RoomObjects.DoorContacts.EnteredDoor is { } door && !MessageBox.IsActive)
        {
            return new GameplayUpdateTransition.Door(door);
        }
        return new GameplayUpdateTransition.Stays();
    }
    /// <summary>
    /// Whether Samus entered a door this frame.
    /// </summary>
    private static bool DoorEntered(RoomScope room) => room.RoomObjects.DoorContacts.EnteredDoor is not null;

    private bool PauseCheckAdmits(
        GameplayUpdateStart start,
        GameplayUpdateOwner owner,
        RoomScope room,
        SamusState samus)
    {
        // With no active room there is no pause; the runtime's active room, not the scope passed
        // in, supplies the area's pausing rule.
        if (Room.ActiveRoom is null)
        {
            return false;
        }
        if (owner.IsMainGameplay)
        {
            // A pause needs main gameplay, no box at start or now, Samus unlocked at start and
            // now, no power bomb explosion, no x-ray time freeze, no door entered, an area that
            // allows pausing, and Start newly pressed.
            if (start.MessageBox is null && !MessageBox.IsActive && !start.SamusInputLocked && !(samus.Control.InputLocked
                || PowerBombExplosionActive || samus.Xray.TimeIsFrozen || DoorEntered(room)) && AreaIds.Of(Room.ActiveRoom.Area).AllowsPausing)
            {
                return GameplayActions.HasAny(PlayerActions.NewlyPressed, GameplayAction.Start);
            }
        }

        return false;
    }

    private void ResolveEnemyProjectileAndPowerBombHits(
        RoomScope room,
        SamusState samus,
        bool deathOwnsSamus)
    {
        // Hits resolve only while death doesn't own Samus and time isn't frozen: enemy projectiles
        // against Samus, then against her projectiles and bombs, then the power bomb blast against
        // enemies, its radius taken in whole pixels.
        if (!deathOwnsSamus && !Freeze.TimeIsFrozen)
        {
            room.Enemies.Projectiles.ResolveEnemyProjectileSamusHits(samus);
            room.Enemies.Projectiles.ResolveEnemyProjectileSamusProjectileHits(room.Projectiles, room.BombProjectiles);
            SamusPowerBombExplosionState powerBomb = room.BombProjectiles.PowerBombExplosion;
            room.Enemies.Collision.ResolveOrdinaryPowerBombHits(
                powerBomb.Position,
                powerBomb.Blast.ExplosionRadius.WholePixels,
                room.LevelData,
                room.Camera.PixelPosition,
                samus);
        }
    }

    private void StepCeresElevatorArrival(
        RoomScope room,
        SamusState samus,
        bool deathOwnsSamus)
    {
        // The arrival steps only while incomplete and while death isn't in charge; when a step
        // reports arrival, Samus is unlocked and grounded movement enabled, so from the next frame
        // the enemy update runs after Samus.
        if (!deathOwnsSamus
            && room.CeresElevatorArrival is
               {
                   IsComplete: false
               } arrival
            && arrival.Step(samus))
        {
            samus.Control.Unlock();
            Player.GroundedSamusMovementEnabled = true;
        }
    }

    private void RunMainScrolling(
        RoomScope room,
        SamusState samus,
        FixedPosition<RoomPixels> previousCameraPoint,
        bool deathOwnsSamus)
    {
        // Scrolling is skipped while death owns Samus or a door passage is under way, and the
        // minimap isn't updated on those frames.
        if (!deathOwnsSamus && !DoorTransition.Passage.IsUnderWay)
        {
            ScrollBoundaryCamera camera = room.Camera;
            ActiveRoomGeometry geometry = RoomLoader.GetActiveRoomGeometry(room.Room);
            // Pending writes to Samus's previous position are applied to the captured point before
            // tracking uses it.
            previousCameraPoint = samus.ApplyPreviousPositionWrites(previousCameraPoint);
            FixedPosition<RoomPixels> samusPosition = samus.Position;
            // Slow grapple scrolling replaces the separate horizontal and vertical tracking.
            if (samus.Grapple.CameraScroll == GrappleCameraScroll.Slow)
            {
                camera.TrackGrappleSlowScrolling(samusPosition.Whole, Freeze.TimeIsFrozen);
            }
            else
            {
                camera.TrackMovedSamusHorizontally(
                    previousCameraPoint,
                    samusPosition,
                    new HorizontalCameraContext(
                        KnockedBack: samus.Knockback is not SamusKnockback.NoKnockback,
                        MovementType: SamusPoseMetadata.ReadMovementType(samus),
                        XAccelerationMode: samus.HorizontalSpeed.AccelerationMode,
                        Facing: SamusPoseMetadata.ReadFacingDirection(samus),
                        CameraDistance: room.Enemies.RoomMainHooks.CameraDistance),
                    Freeze.TimeIsFrozen);
                camera.TrackMovedSamusVertically(
                    previousCameraPoint,
                    samusPosition,
                    new VerticalCameraContext(
                        YDirection: samus.Kinematics.VerticalVelocity.Direction,
                        FallingCameraOffset: geometry.FallingCameraOffset,
                        RisingCameraOffset: geometry.RisingCameraOffset),
                    Freeze.TimeIsFrozen);
            }

            // Camera speeds are read after tracking: X feeds the yard-kick distance and Y the
            // vertical speed Samus's projectiles inherit.
            YardKickDistance.Record(camera.Speed.X);
            samus.ProjectileInheritance.CameraVerticalSpeed = camera.Speed.Y;

            // The room-main hooks' camera floor is applied before scrolling finishes and the
            // backgrounds follow the camera.
            camera.ApplyFloor(room.Enemies.RoomMainHooks.CameraFloor);
            camera.FinishSamusScrolling(samusPosition);
            BackgroundPhase.UpdateBackgroundScrollingFromCamera(camera, Freeze.TimeIsFrozen);
            // The minimap takes the room's area, map position and size, Samus's whole position,
            // the short counter cast to int, the reveal assist and the area's presentation map.
            Hud.UpdateMinimap(System, new MinimapFrame
            {
                Area = geometry.Area,
                RoomMap = geometry.MapPosition,
                RoomSize = room.LevelData.Size,
                Samus = samus.Position.Whole,
                FrameCounter = (int)Clock.ShortCounter,
                MapRevealMode = Assists.Current.MapReveal,
                PresentationMap = Artwork.ScreenContent.Get(geometry.Area)
            });
        }
    }

    private void DrawGameplayActors(
        RoomScope room,
        SamusState samus,
        SuspendedGameplayFrameTail tail)
    {
        // Attract-demo input is restored before the actors are drawn.
        AttractDemo.RestoreAttractPlayerInput();
        // Fatal mode hands Samus's drawing to the death sequence; script-locked and suit-pickup
        // modes hold her colour effects.
        ActorDrawing.DrawGameplayActors(
            room,
            samus,
            tail.Mode.Movement == SamusMovementMode.Fatal ? SamusDrawOwner.DeathSequence : SamusDrawOwner.Gameplay,
            tail.Mode.Movement is SamusMovementMode.ScriptLocked or SamusMovementMode.SuitPickup
                ? SamusColourEffects.Held
                : SamusColourEffects.Run,
            tail.DeathStep);
    }

    private bool RunEscapeTimer(SuspendedGameplayFrameTail tail, GameplayUpdateOwner owner)
    {
        bool normalGameplay = tail.Mode.Movement == SamusMovementMode.Normal;
        bool timedOut = false;
        // The timer is processed only in Normal movement; if it runs out, colour effects stop and
        // true is returned.
        if (normalGameplay && EscapeTimer.Process(Clock.Counter, Assists.Current.EscapeTimerHoldsAtOneSecond))
        {
            timedOut = true;
            ColourEffectSession.StopColourEffects();
        }
        // It is drawn in Normal movement or for owners that show a held timer, but only while the
        // timer is active.
        if (normalGameplay || owner.ShowsHeldEscapeTimer)
        {
            if (EscapeTimer.IsActive)
            {
                EscapeTimerDrawing.Draw(
                    EscapeTimer,
                    Sprites,
                    Artwork.ScreenContent.EscapeTimer,
                    Artwork.SpriteSheets.Get(SpriteSheetId.EscapeTimer));
            }
        }
        return timedOut;
    }

    private bool ReturnsToTimeUp(GameplayUpdateOwner owner) =>
        owner.MayReturnToTimeUp
        && EscapeTimer.Phase == EscapeTimerPhase.Expired
        && System.HasEvent(StoryEvent.ZebesTimebombSet);

    private void UpdateHud(
        AmmoLoanGuard infiniteAmmoGuard,
        RoomScope room,
        SamusState samus)
    {
        // The Puyo ceiling turn is told of a HUD redraw each time the tail runs, even before the
        // HUD is initialized.
        room.Enemies.PuyoCeilingTurn.HudRedrawn();
        if (Hud.IsInitialized)
        {
            // The ammo guard is completed before the counters are read.
            infiniteAmmoGuard.Complete();
            // Counters wait while a collectible message is pending.
            if (!room.RoomObjects.CollectibleObjects.HasPendingCollectibleMessage)
            {
                Hud.UpdateGameplayCounters(samus, AudioRequests, Freeze.TimeIsFrozen);
            }
        }
    }

    private RoomMainOutcome RunRoomMains(bool gameInMainGameplay, RoomScope room, SamusState samus)
    {
        // Block animations step each time the tail runs, even in rooms without a main.
        room.StepBlockAnimations(samus, System);
        IRoomMain? main = room.Main;
        // A room main receives the shared scroll, the random number, escape effects, the frame
        // counter, the freeze state and whether a Ceres elevator departure is allowed.
        return main is null
            ? RoomMainOutcome.None
            : main.Run(new RoomMainUpdate
            {
                Room = room,
                BackgroundScroll = BackgroundScroll,
                RandomNumber = System.RandomNumber,
                Escape = EscapeEffects,
                Player = Player,
                FrameCounter = Clock.Counter,
                TimeIsFrozen = Freeze.TimeIsFrozen,
                Display = Display,
                AllowCeresElevatorDeparture = gameInMainGameplay
            });
    }

    private static void DecrementHurtTimers(RoomScope room, SamusState samus)
    {
        // Hurt timers and projectile interaction immunity count down only while no death sequence
        // is active.
        if (!samus.DeathSequence.IsActive)
        {
            samus.DecrementHurtTimers();
            room.Projectiles.Firing.CountInteractionImmunityDown();
        }
    }

    public void UpdatePauseHeldButtonRepeat(int repeatDelay)
    {
        // Fed the current and newly pressed buttons with the caller's repeat delay.
        PauseHeldButtonRepeat.Update(repeatDelay, PlayerButtons.Current, PlayerButtons.NewlyPressed);
    }

    /// <summary>
    /// Collects what the display needs from the finished frame.
    /// </summary>
    /// <param name="loaded">The active room scope.</param>
    public GameplayDisplayFrame PublishDisplayFrame(RoomScope loaded)
    {
        _ = Ensure.NotNull(loaded);
        SamusState samus = Player.Samus;
        IEnemyDisplaySources enemyDisplays = loaded.Enemies.DisplaySources;
        // The sky snapshot is optional, the suit pickup beam is sent only while a pickup runs, and
        // the x-ray snapshot gets no beam step before a full gameplay frame has run.
        GameplayFrameEndDisplayInputs inputs = new GameplayFrameEndDisplayInputs(
            Room.DoorTransitionShownLayers,
            loaded.Sky?.State.Publish(loaded.Camera.PixelPosition),
            enemyDisplays.BackgroundDistortion,
            enemyDisplays.ClipsRisingFloor,
            enemyDisplays.RainbowBeam,
            CeresHazeRenderSnapshot.Capture(loaded.CeresHaze),
            Artwork.ScreenContent.CeresHaze,
            PowerBombRenderSnapshot.Capture(loaded.BombProjectiles.PowerBombExplosion),
            MessageBoxLayer.Capture(MessageBox, loaded.MessageBoxes),
            SuitPickup.IsActive ? SuitPickup.Beam : default(SamusSuitPickupBeam?),
            SamusXrayDisplaySnapshot.Capture(samus, LatestGameplayFrame?.XrayBeamStep));
        // Paired with the display state the frame boundary latched.
        return new GameplayDisplayFrame(Display.Latched, inputs);
    }

    /// <summary>
    /// The room is shaded by the display fades, and Samus's colours shade the shown sprites' draws.
    /// </summary>
    FramePaint IFrameColourLatch.LatchColours(RoomScope room, SpriteFrameBuffer shownSprites) =>
        new FramePaint(
            Ensure.NotNull(room).Shading(DisplayFades(Player.Samus)),
            Player.Colours.ShadeOwnDraws(Ensure.NotNull(shownSprites).Draws));

    private IEnumerable<IGameplayShadingSource> DisplayFades(SamusState samus)
    {
        // The door fade comes first, then the death sequence when it has a whiteout, else the
        // gameplay fade-out, never both.
        yield return DoorFade;
        if (samus.DeathSequence.Whiteout.HasValue)
        {
            yield return samus.DeathSequence;
        }
        else
        {
            yield return FadeOut;
        }
    }

    internal void ApplyAssists(GameplayAssists assists)
    {
        _ = Ensure.NotNull(assists);
        // Measured before Rebind changes Current: only a closed-to-open change restarts the
        // statues, and only in a loaded scope that has Tourian statues.
        bool statuesJustOpened = !Assists.Current.TourianStatuesOpen && assists.TourianStatuesOpen;
        Assists.Rebind(assists);
        if (statuesJustOpened && Room.Scope is { } scope)
        {
            scope.TourianStatues?.RestartWithStatuesOpen(scope.RoomObjects);
        }
    }

    internal void LeaveCameraFractions()
    {
        ScrollBoundaryCamera? camera = Room.Camera;
        if (camera is not null)
        {
            // The camera position is kept only when a camera exists.
            CameraFractions.Keep(camera.Position);
        }
    }

    /// <summary>
    /// Snapshots the game for saving at a station.
    /// </summary>
    /// <param name="station">The station the game is saved at.</param>
    internal SuperMetroidSaveSnapshot SaveSnapshotAt(LoadStation station)
    {
        _ = Ensure.NotNull(station);
        SamusState samus = Player.Samus;
        // The live map of the station's area is stored before capture so the snapshot includes it.
        System.StoredExploredMaps.StoreLiveMap(station.Area);
        return SuperMetroidSaveSnapshot.Capture(samus, System, new SaveSnapshotContext
        {
            Checkpoint = station,
            GameTime = GameTime.Reading,
            ControllerBindings = Options.ControllerBindings,
            MoonwalkEnabled = Options.MoonwalkEnabled,
            IconCancelEnabled = Options.IconCancelEnabled,
            Language = Language
        });
    }

    public TextLanguage Language
    {
        // The language lives on the enemy session; reading or setting it here goes straight there.
        get => EnemySession.Language;
        set => EnemySession.Language = value;
    }

    /// <summary>
    /// The HUD of the latched display.
    /// </summary>
    public ShownHud AcceptedHud => Display.Latched.Hud;

    /// <summary>Whether a power bomb explosion is active in the room.</summary>
    public bool PowerBombExplosionActive => Room.BombProjectiles?.PowerBombExplosion.IsActive ?? false;

    internal readonly partial record struct SuspendedGameplayFrameTail(
        SamusControlMode Mode,
        FixedPosition<RoomPixels> PreviousCameraPoint,
        SamusDeathSequenceStepResult? DeathStep) : IStateGraphNode;

    internal readonly partial record struct GameplayUpdateStart(
        GameplayMessageId? MessageBox,
        bool SamusInputLocked) : IStateGraphNode;
}
