using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Grapple;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.SaveStation;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>The room enemy frame subsystem.</summary>
public sealed partial class RoomEnemySystem : IEnemyDisplaySources, IStateGraphNode
{
    /// <summary>
    /// Set by Load and never cleared, so an instance takes one population for its whole life.
    /// </summary>
    private bool _populationLoaded;

    /// <summary>The frame's enemy draw list.</summary>
    internal EnemyDrawList Drawing { get; }

    /// <summary>The enemy animation player.</summary>
    internal EnemyAnimationPlayer AnimationPlayer { get; }

    /// <summary>The room's enemy population loader.</summary>
    internal EnemyPopulationLoader PopulationLoader { get; }

    /// <summary>The window deciding which enemies are processed each frame.</summary>
    internal EnemyProcessingWindow ProcessingWindow { get; }

    /// <summary>The enemies' spawn and death lifecycle.</summary>
    internal EnemyLifecycle Lifecycle { get; }

    /// <summary>Samus's scroll cap for the frame.</summary>
    internal SamusScrollCap ScrollCap { get; }

    /// <summary>The room effects enemies drive.</summary>
    internal EnemyRoomFx RoomFx { get; }

    /// <summary>The room's enemy status.</summary>
    internal EnemyRoomStatus RoomStatus { get; }

    /// <summary>The room's enemy collision.</summary>
    internal EnemyCollision Collision { get; }

    /// <summary>The enemies' deaths and their drops.</summary>
    internal EnemyDeathsAndDrops DeathsAndDrops { get; }

    /// <summary>The enemy frame context.</summary>
    internal EnemyFrameContext FrameContext { get; }

    /// <summary>The enemies' presentation.</summary>
    internal EnemyPresentation Presentation { get; }

    /// <summary>The room's enemy places.</summary>
    internal EnemyPlaces Places { get; }

    /// <summary>
    /// The events the last frame's enemy pass published.
    /// </summary>
    public EnemyFrameResult LastEnemyFrame => new(PassEvents.Published);

    /// <summary>The room's boss encounters.</summary>
    internal RoomBossEncounters BossEncounters { get; } = new();

    /// <summary>The room's camera distance.</summary>
    internal RoomCameraDistance CameraDistance { get; } = new();

    /// <summary>
    /// The room's camera floor.
    /// </summary>
    internal RoomCameraFloor CameraFloor { get; } = new();
    /// <summary>The room's <see cref="GrappleBehavior" />.</summary>
    internal GrappleBehavior GrappleBehavior { get; }

    /// <summary>The room's earthquake <see cref="RoomEarthquake" />.</summary>
    internal RoomEarthquake Earthquake { get; }
    internal RoomEnemySpecies SpeciesComposition { get; }
    private EnemySpeciesRegistry Species => SpeciesComposition.Registry;

    internal EnemyRoomBinding Room { get; }

    /// <summary>The room's effect actors.</summary>
    internal RoomEffectActors EffectActors { get; }

    /// <summary>The cadence <see cref="PuyoCeilingTurn" /> is read with.</summary>
    internal PuyoCeilingTurnFromLastDraw PuyoCeilingTurn { get; }

    /// <summary>The room's enemy projectile engine.</summary>
    internal EnemyProjectileEngine Projectiles { get; }

    /// <summary>The enemies' audio requests.</summary>
    internal EnemyAudioQueue Audio { get; }

    /// <summary>
    /// Reused across frames. StepFrame clears and refills it, so the public view shows only the
    /// last pass's bodies.
    /// </summary>
    private readonly List<SolidEnemyCollisionBody> _interactiveCollisionBodies = new();

    /// <summary>The room's breakable tile grids.</summary>
    internal EnemyTerrain Terrain { get; }

    /// <summary>
    /// Elevator enemy support the room's elevator joins.
    /// </summary>
    internal IElevatorJourney Elevator => SpeciesComposition.Elevator;

    internal ICeresEncounter Ceres => SpeciesComposition.Ceres;

    internal BossPresentation BossPresentation { get; }
    internal BossArtworkBinding BossArtworkBinding { get; }

    /// <summary>
    /// Built on first read and cached in the backing field, so every later read returns the same
    /// hooks instance.
    /// </summary>
    internal IEnemyRoomMainHooks RoomMainHooks =>
        field ??= new EnemyRoomMainHooks(BossEncounters, CameraDistance, CameraFloor);

    internal IEnemyLoaderHooks LoaderHooks => SpeciesComposition.LoaderHooks;

    internal IEnemyAttractDemoHooks AttractDemoHooks => SpeciesComposition.AttractDemoHooks;

    internal IEnemyObjectSpawns RoomObjectSpawns => SpeciesComposition.RoomObjectSpawns;

    internal IEnemyObjectRequests RoomObjectRequests => SpeciesComposition.RoomObjectRequests;

    internal RoomTourianStatues TourianStatue => SpeciesComposition.TourianStatue;

    internal CeresFallingTiles CeresFallingTiles => SpeciesComposition.CeresFallingTiles;

    internal SaveStationElectricity SaveStationElectricity => SpeciesComposition.SaveStationElectricity;

    internal IReadOnlyList<IStepAfterEnemyPass> AfterPass => SpeciesComposition.AfterPass;
    internal IReadOnlyList<IEnemyPassScene> PassScenes => SpeciesComposition.PassScenes;

    internal void ShowEscapeShutterFlash(ColourEffectFrame frame) => SpeciesComposition.EscapeShutterFlash.ShowEscapeShutterFlash(frame);

    /// <summary>The display surface the frame reads.</summary>
    internal IEnemyDisplaySources DisplaySources => this;

    /// <summary>
    /// Steps the species that run before the selection, then picks the enemies to process this frame.
    /// </summary>
    internal void PrepareEnemyProcessingList(Position16<RoomPixels> camera)
    {
        foreach (var step in SpeciesComposition.BeforeSelection)
        {
            step.StepBeforeEnemySelection();
        }

        ProcessingWindow.DetermineWhichEnemiesToProcess(camera);
    }

    /// <summary>The room's grapple targets.</summary>
    internal IGrappleTargets GrappleTargets => GrappleBehavior;

    /// <summary>
    /// The events the current enemy pass publishes.
    /// </summary>
    internal EnemyPassEvents PassEvents { get; } = new();
}

public sealed partial class RoomEnemySystem
{
    /// <summary>Builds the room's enemy system from the world services its components share.</summary>
    /// <param name="dependencies">Named dependencies.</param>
    internal RoomEnemySystem(RoomEnemySystemDependencies dependencies)
    {
        // Components are built in dependency order. Each constructor receives only components
        // already assigned above it, so moving a line up can hand a component a null.
        Ensure.NotNull(dependencies);
        EnemySession session = dependencies.Session;
        RoomEnemyCompatibility compatibility = Ensure.NotNull(dependencies.Compatibility, nameof(dependencies.Compatibility));
        BossArtworkBinding = Ensure.NotNull(dependencies.BossArtwork, nameof(dependencies.BossArtwork));
        Room = new EnemyRoomBinding(session, dependencies.Definitions, dependencies.Services, dependencies.Area);
        ScrollCap = new SamusScrollCap();
        RoomFx = new EnemyRoomFx(dependencies.RoomFx);
        RoomStatus = new EnemyRoomStatus(session);
        FrameContext = new EnemyFrameContext(session);
        Presentation = new EnemyPresentation(session, Ensure.NotNull(dependencies.Looks, nameof(dependencies.Looks)), compatibility.FadeStepCount);
        BossPresentation = new BossPresentation(Presentation, BossArtworkBinding);
        // Collision is not built until further down, so the participation gets a method rather
        // than the value. Calling it before Collision is assigned returns null.
        var common = new EnemyCommonParticipation(CollisionOfRoom);
        Places = new EnemyPlaces();
        Audio = new EnemyAudioQueue(session.AudioRequests);
        ProcessingWindow = new EnemyProcessingWindow(FrameContext, Places);
        Lifecycle = new EnemyLifecycle(Room, Places, ProcessingWindow, common);
        PopulationLoader = new EnemyPopulationLoader(Room, RoomStatus, Places, Lifecycle);
        Earthquake = Ensure.NotNull(dependencies.Earthquake, nameof(dependencies.Earthquake));
        PuyoCeilingTurn = compatibility.PuyoCeilingTurn;
        EffectActors = new RoomEffectActors(Presentation, compatibility.EffectActorPlaces, PuyoCeilingTurn);
        Projectiles = new EnemyProjectileEngine(Room, Presentation, EffectActors, Earthquake, Audio, new EnemyProjectilePlaces());
        Terrain = new EnemyTerrain(dependencies.BreakableTerrain);
        DeathsAndDrops = new EnemyDeathsAndDrops(RoomStatus, Projectiles, Room, Lifecycle, compatibility.PowerBombRadius, Audio);
        Collision = new EnemyCollision(new EnemyCollisionDependencies
        {
            Lifecycle = Lifecycle,
            Audio = Audio,
            DeathsAndDrops = DeathsAndDrops,
            Earthquake = Earthquake,
            Projectiles = Projectiles,
            EffectActors = EffectActors,
            Places = Places,
            PowerBombRadius = compatibility.PowerBombRadius
        });
        GrappleBehavior = new GrappleBehavior(Lifecycle, DeathsAndDrops);
        // Built after every component it consumes, including Collision and the boss presentation.
        SpeciesComposition = new(new RoomEnemySpeciesDependencies
        {
            Session = session,
            Room = Room,
            Places = Places,
            Common = common,
            Lifecycle = Lifecycle,
            Audio = Audio,
            Projectiles = Projectiles,
            EffectActors = EffectActors,
            Collision = Collision,
            DeathsAndDrops = DeathsAndDrops,
            Terrain = Terrain,
            Earthquake = Earthquake,
            PassEvents = PassEvents,
            FrameContext = FrameContext,
            Presentation = Presentation,
            BossPresentation = BossPresentation,
            BossArtworkBinding = BossArtworkBinding,
            BossEncounters = BossEncounters,
            RoomStatus = RoomStatus,
            RoomFx = RoomFx,
            ScrollCap = ScrollCap,
            CameraDistance = CameraDistance,
            CameraFloor = CameraFloor,
            PuyoCeilingTurn = PuyoCeilingTurn,
            DoorPassage = dependencies.DoorPassage,
            Scenery = dependencies.Scenery,
            BullInheritance = compatibility.BullInheritance,
            BeetomInheritance = compatibility.BeetomInheritance,
            FadeStepCount = compatibility.FadeStepCount,
            UnauthoredBoostCadence = compatibility.UnauthoredBoostCadence,
            YardKickDistance = compatibility.YardKickDistance,
            FallingSparkFloorProbe = compatibility.FallingSparkFloorProbe,
        });
        AnimationPlayer = new EnemyAnimationPlayer(Presentation);
        // Built after SpeciesComposition because it takes that object's late draws and shared
        // glows.
        Drawing = new EnemyDrawList(new EnemyDrawListDependencies
        {
            LateDraws = SpeciesComposition.LateDraws,
            SharedGlows = SpeciesComposition.SharedGlows,
            FrameContext = FrameContext,
            AnimationPlayer = AnimationPlayer,
            Presentation = Presentation,
            Room = Room,
            PuyoCeilingTurn = PuyoCeilingTurn,
        });
    }

    /// <summary>Inherits the previous room's prop projectiles and effect actors (RoomSetup_ResetProjCounters).</summary>
    internal void TakeOverFrom(RoomHandOver handOver) => Projectiles.TakeOverFrom(handOver);

    /// <summary>Hands the live prop projectiles and effect actors to <paramref name="handOver"/> for the next room.</summary>
    internal void HandOverTo(RoomHandOver handOver) => Projectiles.HandOverTo(handOver);

    /// <summary>The interactive solid enemy bodies of the last enemy pass.</summary>
    public IReadOnlyList<SolidEnemyCollisionBody> InteractiveCollisionBodies => _interactiveCollisionBodies;

    /// <summary>
    /// The room's enemy collision, read lazily by the common participation.
    /// </summary>
    private EnemyCollision CollisionOfRoom() => Collision;

    /// <summary>
    /// Loads a room's whole enemy system, once per room.
    /// </summary>
    /// <param name="request">Named room-load request.</param>
    public void Load(IRoomEnemyLoad request)
    {
        Ensure.NotNull(request);
        // The flag is set before any loading step, so a load that fails partway still blocks a
        // second attempt.
        if (_populationLoaded) { throw new InvalidOperationException("A room's enemy system loads its population once; each room builds its own."); }
        _populationLoaded = true;
        IRoomEnemyDefinitionSource definitions = Room.Definitions;
        SpeciesComposition.LoadPreparation.PrepareRoomLoad(request);
        FrameContext.BeginRoomLoad(request.DeferLoaderTimeCameraReads);
        Presentation.BindBackgrounds(request.Appearance);
        PassEvents.Begin();
        RoomEnemyPopulationDefinition population = request.Population;
        // An empty placement list skips drawing the population, but the loader below still runs.
        if (!population.Placements.IsEmpty) { Presentation.DrawPopulation(population); }
        PopulationLoader.LoadPopulation(Species, definitions, population, new(request.Level, request.Samus, request.ControllerInput, request.Camera));
    }

    /// <summary>
    /// The room's enemy reaction, the enemies step of the frame engine.
    /// </summary>
    internal EnemyFrameResult StepFrame(RoomEnemyFrame frame)
    {
        // The scroll cap and frame context begin before any participant or enemy reads them this
        // frame.
        ScrollCap.BeginFrame(frame.SamusPreviousPositionCheckpoint);
        FrameContext.BeginFrame(frame.TimeIsFrozen, frame.FrameCounter);
        var ai = new ClockedEnemyAiFrame(frame, new FrameCounters(frame.ShortCounter));
        PassEvents.Begin();
        // The world's frame-scoped species participants advance first. Each receives
        // the enemy-neutral frame and advances only entities it composed for this room.
        foreach (var participant in SpeciesComposition.FrameParticipants)
        {
            participant.BeginEnemyFrame(frame);
        }
        // The draw list is emptied after participants begin and before any enemy enqueues.
        Drawing.Clear();
        // The pending wall-jump shake is taken before the enemy loop runs.
        ShakeWallJumpLaunchEnemy(frame.Samus);
        foreach (var occupant in ProcessingWindow.ActiveEnemies)
        {
            RoomEnemyPlace enemyPlace = occupant.Place;
            // Captured before the timer counts. An enemy whose invincibility is running skips
            // every hit check this frame, even if this count ends the timer.
            bool hitThisFrame = enemyPlace.Invincibility.IsRunning;
            // Enemies flagged IgnoresSamus keep their invincibility timer unchanged.
            if (!enemyPlace.Contact.HasAny(EnemyContact.IgnoresSamus) && hitThisFrame)
            {
                enemyPlace.Invincibility.Count();
            }
            if (!frame.TimeIsFrozen && !hitThisFrame)
            {
                if (enemyPlace.Entity is IEnemyContactHooks hooks)
                {
                    hooks.ResolveBeforeOrdinaryHits(frame);
                }

                Collision.ResolveOrdinaryProjectileHit(frame.SamusProjectiles, frame.SamusBombs, Room.Area, frame.Samus, occupant, frame.Camera);
                Collision.ResolveOrdinaryBombHit(frame.SamusBombs, frame.SamusProjectiles, frame.Samus, occupant, frame.Camera);

                // A projectile or bomb hit may free the place. Skipping here also skips contact,
                // AI, drawing and the hurt-flash count.
                if (enemyPlace.IsFree)
                {
                    continue;
                }

                Collision.ResolveOrdinarySamusContact(frame.Samus, frame.PseudoScrew, frame.ControllerInput, frame.Level, occupant, frame.Camera);
                if (enemyPlace.Entity is IEnemyAfterSamusContact after)
                {
                    after.ResolveAfterSamusContact(frame.Samus, frame.PseudoScrew);
                }

                // Samus contact or the after-contact hook may also free the place.
                if (enemyPlace.IsFree)
                {
                    continue;
                }
            }

            if (!frame.TimeIsFrozen)
            {
                // Grapple AI takes the turn first. The hurt reaction runs only when grapple did
                // not run, frozen handling only when neither ran, and the main AI otherwise.
                bool ran = GrappleBehavior.RunCommonGrappleAi(occupant, ai);
                if (!ran && enemyPlace.IsHurt && enemyPlace.Entity is IEnemyHurtReaction hurtReaction && hurtReaction.RunHurt(frame))
                {
                    ran = true;
                }

                if (!ran && enemyPlace.IsFrozen)
                {
                    // A preempting sub-behaviour forfeits the whole turn — no AI, counter, animation,
                    // draw or stasis bookkeeping (RunEnemyMainAIs' bcs-out).
                    if (enemyPlace.Entity is IEnemyFrozenAi preemptingAi && preemptingAi.PreemptFrozenTurn())
                    {
                        continue;
                    }
                    // A frozen enemy shows no hurt flash.
                    enemyPlace.HurtFlash.End();
                    // The enemy thaws when its freeze runs out or when Samus no longer has Ice
                    // equipped, so dropping Ice thaws every frozen enemy at its next turn.
                    if (enemyPlace.Freeze.IsOver || (frame.Samus.EquippedBeams & SamusBeamFlags.Ice) == 0)
                    {
                        // The thawing frame: the ice goes and the leftover hold is
                        // seeded from the enemy's grapple and hurt states.
                        enemyPlace.ClearFrozen();
                        bool grappled = enemyPlace.IsGrappled;
                        bool hurt = enemyPlace.IsHurt;
                        // Four holds: grappled and hurt, grappled only, hurt only, or neither.
                        var hold = grappled
                            ? (hurt ? ThawedFreezeLeftover.Hold.GrappledAndHurt : ThawedFreezeLeftover.Hold.Grappled)
                            : (hurt ? ThawedFreezeLeftover.Hold.Hurt : ThawedFreezeLeftover.Hold.None);
                        enemyPlace.Freeze.Restart(ThawedFreezeLeftover.Of(hold));
                    }
                    else
                    {
                        // Still frozen: only the freeze timer advances.
                        enemyPlace.Freeze.Count();
                    }

                    // The frozen AI also runs on the thawing frame.
                    if (enemyPlace.Entity is IEnemyFrozenAi frozenAi) { frozenAi.RunFrozen(); }
                    ran = true;
                }
                else if (!ran)
                {
                    EnemyLifecycle.RunMainAi(enemyPlace, ai);
                    ran = true;
                }

                if (ran)
                {
                    // The enemy's frame counter advances only while time runs.
                    enemyPlace.FrameCounter++;
                    // Frozen enemies keep their current animation frame.
                    if (!enemyPlace.IsFrozen && enemyPlace.Processing.HasAny(EnemyProcessing.Animates))
                    {
                        EnemyAnimationPlayer.AdvanceAnimation(enemyPlace, frame.Samus, frame.Level, frame.Camera, frame.ControllerInput);
                    }
                }
            }
            // Computed even while time is frozen. Enemies that collide by frame hitboxes always
            // count as inside.
            bool drawTimeOver = enemyPlace.CollidesByFrameHitboxes
                || EnemyProcessingWindow.IsWithinProcessingWindow(enemyPlace, frame.Camera);
            // Hidden or deleted enemies are not drawn, yet their hurt flash below still counts.
            if (!enemyPlace.Presence.HasAny(EnemyPresence.Hidden | EnemyPresence.Deleted))
            {
                Drawing.Enqueue(enemyPlace, drawTimeOver);
            }

            if (!frame.TimeIsFrozen && enemyPlace.HurtFlash.IsRunning)
            {
                enemyPlace.HurtFlash.Count();
                // The hurt state ends while up to 7 flash updates still remain.
                if (enemyPlace.HurtFlash.UpdatesLeft < 8)
                {
                    enemyPlace.ClearHurt();
                }
            }
        }

        // Rebuilt after the loop, so positions reflect this frame's AI. A body is solid while
        // frozen or when flagged SolidToSamus, and radii are truncated to whole pixels.
        _interactiveCollisionBodies.Clear();
        foreach (RoomEnemyOccupant occupant in ProcessingWindow.InteractiveEnemies)
        {
            RoomEnemyPlace enemyPlace = occupant.Place;
            _interactiveCollisionBodies.Add(new SolidEnemyCollisionBody(
                enemyPlace,
                enemyPlace.Position.Whole,
                new Extent16<RoomPixels>(enemyPlace.Radius.X, enemyPlace.Radius.Y),
                enemyPlace.Freeze.IsRunning || enemyPlace.Contact.HasAny(EnemyContact.SolidToSamus)));
        }

        // Samus's solid-enemy list is cleared only after every enemy has used it.
        FrameContext.CountEnemyPass();
        // The solid-enemy list the enemy pass fills is cleared once the pass is over.
        frame.Samus.Kinematics.ClearSolidEnemyCollisions();
        // The proximity-glow enemies' once-per-frame step, after every enemy's processing.
        foreach (var glowContributor in SpeciesComposition.Glows)
        {
            glowContributor.StepGlow();
        }

        // The effect actors step after all normal enemies were processed, only while time runs.
        if (!frame.TimeIsFrozen)
        {
            EffectActors.StepRoomEffectActors();
        }

        // A fresh result wraps whatever this pass published.
        return (LastEnemyFrame);
    }

    /// <summary>SpriteAI_TriggerShakeEffectForCeilingLaunchEnemy.</summary>
    internal void ShakeWallJumpLaunchEnemy(SamusState samus)
    {
        // With no enemies the launch is never taken, so it stays pending for a later frame.
        if (Places.EnemyCount == 0)
        {
            return;
        }

        // The pending wall jump launch Samus's kinematics hold; taking it clears it.
        if (samus.Kinematics.WallJumpLaunch.Take() is not { } launch)
        {
            return;
        }

        launch.ShakeFromWallJumpLaunch();
    }

    /// <summary><c>EnemyHandler_HandleEarthquakes</c>.</summary>
    public RoomShakeFrameResult HandleRoomShaking(bool timeIsFrozen)
    {
        // Only enemies in the active window get the 2-frame shake. Enemies outside it stay
        // unshaken.
        if (Earthquake.Advance(timeIsFrozen))
        {
            foreach (RoomEnemyOccupant occupant in ProcessingWindow.ActiveEnemies)
            {
                occupant.Place.Shake.Restart(2);
            }
        }

        // The last shake result is returned even on frames that start no new quake.
        return Earthquake.LastRoomShake;
    }

    public void AdvanceEnemyProjectileAnimations(
        RoomLevelData level,
        SamusState samus,
        Position16<RoomPixels> camera,
        ShortFrameCount shortFrameCounter,
        Samus.Projectiles.SamusBombProjectileSystem? samusBombs,
        int frameCounter)
    {
        Projectiles.RunPass(level, samus, camera, shortFrameCounter, samusBombs, frameCounter);
    }
}
