/*
 * Builds the runtime scope of a room and drives the door-transition steps around it. The starting
 * Ceres room, a saved game, the post-Ceres Zebes arrival and a door destination each pick a room
 * state through LoadSelectedRoom and then call LoadRoom. LoadRoom loads assets, sets camera and
 * background scroll, composes room behaviours, builds FX, projectiles, room objects and enemies,
 * and adopts the finished scope. A door's opening scroll is begun, stepped until its motion
 * completes, then finished, and the finishing steps refuse to run while it still runs. The pending
 * elevator placement is the only field set after construction.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Beetom;
using SuperMetroid.Core.Enemies.Bull;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.World.RoomStates;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Audio;
namespace SuperMetroid.Core.World;

internal sealed partial class RoomLoader : IStateGraphNode
{
    /// <summary>
    /// Supplies the Samus artwork, the room asset tables and the per-area minimap presentation used
    /// by the loading methods below.
    /// </summary>
    private readonly RuntimeArtwork _artwork;
    private readonly BackgroundScrollState _backgroundScroll;
    private readonly GameplayActionInput _playerActions;
    private readonly GameplayDisplayState _display;
    private readonly DoorTransitionRunner _doorTransition;
    private readonly EnemySession _enemySession;
    private readonly BossArtworkBinding _bossArtwork;
    private readonly EnemyRoomEffects _enemyRoomEffects;
    private readonly GameTimeState _gameTime;
    private readonly HudState _hud;
    private readonly FrameClock _clock;
    private readonly DoorTransitionFrameCounting _doorFrameCounting;
    private readonly GameplayOptions _options;
    private readonly SamusFrameState _player;
    /// <summary>
    /// Built in the constructor from the stored explored maps rather than taken from the
    /// dependencies; every LoadedRoomAssets.Load call in this class receives it.
    /// </summary>
    private readonly ScrollCellsKeptAcrossRooms<RoomScrollState, AreaId> _scrollCells;
    private readonly RoomObjectVisuals _roomObjectVisuals;
    private readonly BeamChargeState _beamCharge;
    private readonly GameplayAudioRequests _audioRequests;
    private readonly SamusOverreadServices _samusOverreads;
    /// <summary>
    /// Passed into every RoomAssetCatalogs built by RequireRoomAssetCatalogs.
    /// </summary>
    private readonly ScrollCellsPastRoomScreens<RoomScrollState> _scrollCellsPastRoomScreens;
    /// <summary>
    /// This field and the camera fractions, fade step count and kick distance below belong to the
    /// loader, so unlike the objects LoadRoom creates they outlive each room.
    /// </summary>
    private readonly UnauthoredBoostCadence _unauthoredBoostCadence;
    private readonly CameraFractionsKeptAcrossGames _cameraFractions;
    private readonly SharedFadeStepCount _fadeStepCount;
    private readonly YardKickTrackingDistance _yardKickDistance;
    private readonly SamusInitialization _samusInitialization;
    /// <summary>
    /// LoadRoom reads the previous scope and camera from this state, passes projectiles and enemies
    /// through its hand-over, and adopts the finished scope into it.
    /// </summary>
    private readonly ActiveRoomState _room;
    private readonly ColourEffectSessionState _colourEffectSession;
    private readonly TourianStatueSequenceDependencies _tourianStatueDependencies;
    private readonly SharedGameState _system;
    private readonly ActiveAssists _assists;

    /// <summary>
    /// Reads _player.Samus on each call, so after a method replaces that instance it returns the
    /// new one; LoadRoom passes this method as a delegate to RoomObjectFx.
    /// </summary>
    private SamusState PlayerSamus() => _player.Samus;

    /// <summary>
    /// Samus's placement on an arriving elevator. It waits until the loader
    /// has initialized that elevator before the door-opening scroll applies it.
    /// </summary>
    private LoaderSamusPlacement? _elevatorPlacementAwaitingSetup;

    /// <summary>
    /// Copies each dependency into its field; those wrapped in Ensure.NotNull fail at construction
    /// when missing, while the rest are stored as given.
    /// </summary>
    internal RoomLoader(RoomLoaderDependencies dependencies)
    {
        _artwork = dependencies.Artwork;
        _backgroundScroll = dependencies.BackgroundScroll;
        _playerActions = dependencies.PlayerActions;
        _display = dependencies.Display;
        _doorTransition = dependencies.DoorTransition;
        _enemySession = dependencies.EnemySession;
        _bossArtwork = dependencies.BossArtwork;
        _enemyRoomEffects = dependencies.EnemyRoomEffects;
        _gameTime = dependencies.GameTime;
        _hud = dependencies.Hud;
        _clock = dependencies.Clock;
        _doorFrameCounting = Ensure.NotNull(dependencies.DoorFrameCounting, "dependencies.DoorFrameCounting");
        _options = dependencies.Options;
        _player = dependencies.Player;
        _roomObjectVisuals = dependencies.RoomObjectVisuals;
        _beamCharge = dependencies.BeamCharge;
        _audioRequests = Ensure.NotNull(dependencies.AudioRequests, "dependencies.AudioRequests");
        _samusOverreads = Ensure.NotNull(dependencies.SamusOverreads, "dependencies.SamusOverreads");
        _scrollCellsPastRoomScreens = Ensure.NotNull(dependencies.ScrollCellsPastRoomScreens, "dependencies.ScrollCellsPastRoomScreens");
        _unauthoredBoostCadence = Ensure.NotNull(dependencies.UnauthoredBoostCadence, "dependencies.UnauthoredBoostCadence");
        _cameraFractions = Ensure.NotNull(dependencies.CameraFractions, "dependencies.CameraFractions");
        _fadeStepCount = Ensure.NotNull(dependencies.FadeStepCount, "dependencies.FadeStepCount");
        _yardKickDistance = Ensure.NotNull(dependencies.YardKickDistance, "dependencies.YardKickDistance");
        _samusInitialization = Ensure.NotNull(dependencies.SamusInitialization, "dependencies.SamusInitialization");
        _room = dependencies.Room;
        _colourEffectSession = dependencies.ColourEffectSession;
        _tourianStatueDependencies = dependencies.TourianStatueDependencies;
        _system = dependencies.System;
        _assists = dependencies.Assists;
        _scrollCells = RoomScrollGrid.KeepCellsAcrossRooms(_system.StoredExploredMaps);
    }

    /// <summary>The run's entry room at the Ceres elevator station, with
    /// Samus's elevator arrival starting from the station's X position at
    /// the top of the room.</summary>
    public RoomScope InitializeStartingCeresRoom()
    {
        // The station's door names the destination room, and the same placement supplies the
        // camera position and Samus's start X.
        var station = LoadStationDefinitions.CeresElevator;
        var entry = LoadStationPlacements.Placement(station).Door;
        var selected = LoadSelectedRoom(entry.DestinationRoom);
        // Rejects station data whose door, after progress-based state selection, leads into an
        // area other than Ceres.
        if (selected.Area != AreaId.Ceres)
        {
            throw new InvalidDataException(FormattableString.Invariant(
                $"Fresh Ceres station targets {selected.Area}, expected {AreaId.Ceres}."));
        }

        // The AtCeresStart entry carries the station and an elevator arrival state that starts
        // Samus at the top of the room.
        return LoadRoom(
            entry,
            selected,
            camera: LoadStationPlacements.Placement(station).CameraPosition,
            RoomViewportLoadMode.DisplayInitialViewport,
            new RoomEntry.AtCeresStart(
                station,
                new CeresElevatorArrivalState(CeresStartSamusPosition(station))));
    }

    /// <summary>
    /// Keeps the placement's X and forces Y to 0; InitializeCeresStartSamus uses this same
    /// position, so the arrival state and the placed Samus agree.
    /// </summary>
    private static Position16<RoomPixels> CeresStartSamusPosition(LoadStation station) =>
        LoadStationPlacements.Placement(station).SamusPosition.WithY(0);

    /// <summary>
    /// Restores the player from the slot, loads the checkpoint's room and starts the loading
    /// appearance, leaving Samus locked out with grounded movement disabled.
    /// </summary>
    public RoomScope InitializeSavedGame(SuperMetroidSaveSlot slot)
    {
        Ensure.NotNull(slot, nameof(slot));

        var checkpoint = slot.Checkpoint;
        var destinationArea = checkpoint.Area;
        var entryDoor = LoadStationPlacements.Placement(checkpoint).Door;

        // Runs before LoadSelectedRoom because the room-state selection reads the current Samus's
        // items and the system's progress, which the slot restores.
        RestoreSavedPlayerState(slot);
        // X and Y are replaced separately with whole pixels from the checkpoint placement;
        // PlayerSamus() and _player.Samus name the same instance here.
        PlayerSamus().Position = _player.Samus.Position.WithWholeX(
            LoadStationPlacements.Placement(checkpoint).SamusPosition.X);
        PlayerSamus().Position = _player.Samus.Position.WithWholeY(
            LoadStationPlacements.Placement(checkpoint).SamusPosition.Y);

        var selected = LoadSelectedRoom(entryDoor.DestinationRoom);
        // A checkpoint whose door leads into an area other than its own is rejected before any
        // room is built.
        if (selected.Area != destinationArea)
        {
            throw new InvalidDataException(FormattableString.Invariant(
                $"Load station {checkpoint} targets room area {selected.Area}."));
        }

        var loaded = LoadRoom(
            entryDoor,
            selected,
            camera: LoadStationPlacements.Placement(checkpoint).CameraPosition,
            RoomViewportLoadMode.DisplayInitialViewport,
            new RoomEntry.AtStation(checkpoint, GunshipLoadScenario.Ordinary));
        loaded.RoomObjects.Stations.LockSaveStationForCurrentRoomEntry();
        SamusSuitShade.Show(_player.Colours, _player.Samus.EquippedItems);
        SamusPoseMetadata.ApplyZebesStartPoseSetup(_player.Samus);
        SamusPresentation.SetAnimationFrameFromMovementOwner(
            _player.Samus,
            SamusAnimationFrames.ZebesAppearance,
            3);
        // Picks the loading colour effect by suit: Gravity first, then Varia, otherwise Power, so
        // a slot holding both suits gets the Gravity effect.
        var colourEffect = _player.Samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit)
            ? ColourEffectId.SamusLoadingGravitySuit
            : _player.Samus.EquippedItems.HasAny(SamusEquipmentFlags.VariaSuit)
                ? ColourEffectId.SamusLoadingVariaSuit
                : ColourEffectId.SamusLoadingPowerSuit;
        _player.BeginLoadAppearance(360);
        // The effect also receives whether any mini-boss of the selected area has been defeated.
        loaded.ColourEffects.Start(
            colourEffect,
            _player.Samus.EquippedItems,
            _system.HasDefeatedAnyOf(selected.Area, DefeatedBosses.AreaMiniBoss));
        // Samus ends locked out with grounded movement disabled, and her current movement type is
        // recorded as the previous one for X-ray.
        PlayerSamus().Control.LockOutPlayer();
        _player.PreviousMovementTypeForXray = SamusPoseMetadata.ReadMovementType(_player.Samus);
        _player.GroundedSamusMovementEnabled = false;
        return loaded;
    }

    internal SamusState InitializeSamus() => _samusInitialization.Initialize();

    /// <summary>
    /// Replaces Samus with a freshly initialized instance, then loads what the slot carries:
    /// Samus's and the system's saved values, stored explored maps, controller bindings, option
    /// flags and game time.
    /// </summary>
    internal void RestoreSavedPlayerState(SuperMetroidSaveSlot slot)
    {
        Ensure.NotNull(slot, nameof(slot));

        var samus = InitializeSamus();
        samus.PlaceInPose(SamusPoseId.FacingRightNormalPose);
        // Assigned before slot.ApplyTo, so the slot writes into the new instance rather than into
        // the previous Samus.
        _player.Samus = samus;
        slot.ApplyTo(_player.Samus, _system);
        StoredExploredMapLoads.LoadFile(_system.StoredExploredMaps, slot.Progression);
        // Assists are reset and their loadout granted only after the slot has been applied, so the
        // grant comes after the saved values are in place.
        _assists.ResetSavedEncounters();
        _assists.GrantLoadoutToNewSamus(samus);
        // Beam selection runs after both the slot and the assist grant have been applied.
        _player.Samus.SelectBeam();
        _options.ControllerBindings = slot.ControllerBindings;
        _options.MoonwalkEnabled = slot.MoonwalkEnabled;
        _options.IconCancelEnabled = slot.IconCancelEnabled;
        _gameTime.Load(slot.GameTime);
    }

    /// <summary>
    /// Starts Zebes after Ceres with a new Samus that keeps the previous instance's inventory and
    /// assist loadout, has full health, and stands at the Zebes arrival placement.
    /// </summary>
    public void InitializePostCeresZebesRoom()
    {
        // The outgoing Samus is read before InitializeSamus so its inventory and loadout can be
        // carried to the new instance.
        var eternalLoadout = _player.Samus;
        var samus = InitializeSamus();
        samus.PlaceInPose(SamusPoseId.ForwardFacingPowerSuitPose);
        samus.Inventory = eternalLoadout.Inventory;
        // Installed before LoadSelectedRoom, so the room-state selection reads the new Samus.
        _player.Samus = samus;
        _assists.CarryLoadoutGrant(eternalLoadout, samus);
        var placement = LoadStationDefinitions.ZebesArrival;
        var entryDoor = LoadStationPlacements.Placement(placement).Door;
        var selected = LoadSelectedRoom(entryDoor.DestinationRoom);
        samus.Health = samus.MaxHealth;
        // Matching the previous-health value to the refilled health leaves no difference between
        // the two at the start.
        samus.PreviousHealthForHurtCheck = samus.Health;
        samus.Kinematics.Position = samus.Kinematics.Position
            .WithX(FixedCoordinate.FromWhole(LoadStationPlacements.Placement(placement).SamusPosition.X))
            .WithY(FixedCoordinate.FromWhole(LoadStationPlacements.Placement(placement).SamusPosition.Y));
        samus.Control.LockOutPlayer();
        // The Zebes arrival area's explored map becomes the live map before the room loads.
        _system.StoredExploredMaps.LoadLiveMap(placement.Area);

        // The returned scope is not kept here; LoadRoom has already adopted it into the active
        // room state.
        LoadRoom(
            entryDoor,
            selected,
            camera: LoadStationPlacements.Placement(placement).CameraPosition,
            RoomViewportLoadMode.DisplayInitialViewport,
            new RoomEntry.AtStation(placement, GunshipLoadScenario.EscapingCeres));
        SamusSuitShade.Show(_player.Colours, samus.EquippedItems);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        SamusPresentation.InitializeAnimation(samus);
        _player.PreviousMovementTypeForXray = SamusPoseMetadata.ReadMovementType(samus);
        _player.GroundedSamusMovementEnabled = false;
    }

    /// <summary>
    /// Moves the door-transition camera one alignment step per call and returns true once
    /// DoorCameraAlignmentState reports completion; a completed step changes nothing, so callers
    /// repeat until true.
    /// </summary>
    public bool AlignDoorCameraOnePixel(DoorDefinition door, RoomScope loaded)
    {
        Ensure.NotNull(door, nameof(door));
        var camera = loaded.Camera;
        var alignment = DoorCameraAlignmentState.Step(
            door.Orientation.Direction,
            camera.PixelPosition);
        if (alignment.Completed)
        {
            return true;
        }

        // Each unfinished step also copies the camera to the foreground position and advances
        // background scrolling with time running.
        camera.SetDoorTransitionPosition(alignment.CameraPosition);
        _backgroundScroll.ForegroundPosition = camera.PixelPosition;
        _backgroundScroll.StepScrolling(timeIsFrozen: false);
        return false;
    }

    /// <summary>
    /// True for vertical doors, whose transitions align the camera's X; false for horizontal doors.
    /// </summary>
    internal static bool DoorTransitionAlignsX(DoorDirection direction) =>
        DoorDirections.IsVertical(direction);

    /// <summary>
    /// Runs the full progress-based room selection for the door's destination only to read its
    /// isolated-transition flag.
    /// </summary>
    public bool DestinationUsesIsolatedDoorTransition(DoorDefinition door)
    {
        var destination = LoadSelectedRoom(Ensure.NotNull(door, nameof(door)).DestinationRoom);
        return destination.UsesIsolatedDoorTransition;
    }

    /// <summary>Restricts the shown layers during a door transition when
    /// either the source or the destination room is isolated.</summary>
    internal void BeginDoorTransitionDisplay(
        bool sourceIsolated,
        bool destinationIsolated)
    {
        var sourceOrDestinationIsolated = sourceIsolated || destinationIsolated;
        // Isolation on either side shows only the main layers, otherwise all layers;
        // EndDoorTransitionDisplay clears this override with null.
        _room.DoorTransitionShownLayers = sourceOrDestinationIsolated
            ? ScreenLayers.Main
            : ScreenLayers.All;
    }

    /// <summary>
    /// Clears the layer override and ends door-frame counting; the short-counter restart check runs
    /// before EndScroll is called.
    /// </summary>
    internal void EndDoorTransitionDisplay()
    {
        RestartShortCounterDuringDoorScroll();
        _room.DoorTransitionShownLayers = null;
        _doorFrameCounting.EndScroll();
    }

    /// <summary>
    /// Restarts the clock's short counter only when the door-frame counting asks for it;
    /// PlaceSamusForDestinationLoading and EndDoorTransitionDisplay both call this.
    /// </summary>
    internal void RestartShortCounterDuringDoorScroll()
    {
        if (_doorFrameCounting.RestartsShortCounter)
        {
            _clock.RestartShortCounter();
        }
    }

    /// <summary>
    /// Applies the door's setup movement to Samus and publishes the door's setup camera;
    /// CalculateDoorTransitionPlacement applies the same setup movement when predicting Samus's
    /// final position.
    /// </summary>
    internal void ApplyDoorScrollingSetupMovement(DoorDefinition door, RoomScope loaded)
    {
        Ensure.NotNull(door, nameof(door));
        var samus = PlayerSamus();
        samus.Position = DoorOpeningScrollState.ApplySetupMovement(door, samus.Position);
        var fromCamera = DoorOpeningScrollState.GetSetupCamera(door);
        PublishDoorCameraPosition(fromCamera, loaded);
    }

    /// <summary>
    /// Rebases Samus onto the door, publishes that whole position to the camera, advances Samus by
    /// the door's step and begins door-frame counting.
    /// </summary>
    internal void PlaceSamusForDestinationLoading(DoorDefinition door, RoomScope loaded)
    {
        Ensure.NotNull(door, nameof(door));
        var samus = PlayerSamus();
        var camera = loaded.Camera;
        var whole = DoorOpeningScrollState.RebaseSamus(door, samus.Position);
        // The camera receives the rebased position before AdvanceSamus moves Samus on.
        camera.PublishDoorSamusPosition(whole.Whole);
        samus.Position = DoorOpeningScrollState.AdvanceSamus(door, whole);
        var direction = door.Orientation.Direction;
        // The opening camera is the setup camera plus one layer step in the door's direction.
        var openingCamera = DoorOpeningScrollState.GetSetupCamera(door)
            + DoorOpeningScrollState.LayerStep<RoomPixels>(direction);
        PublishDoorCameraPosition(
            openingCamera,
            loaded);
        camera.PublishDoorSamusTravelAxis(DoorDirections.TravelAxis(direction), samus.Position.Whole);
        // BeginScroll comes before the restart check, so the check runs with scroll counting
        // already begun.
        _doorFrameCounting.BeginScroll();
        RestartShortCounterDuringDoorScroll();
    }

    /// <summary>
    /// Creates the door-opening scroll state from the source Samus, camera and background, keeps
    /// the source room's foreground as the door background, and replays any scroll updates already
    /// completed during loading.
    /// </summary>
    internal DoorOpeningScrollState BeginDoorOpeningScroll(
        DoorDefinition door,
        FixedPosition<RoomPixels> sourceSamus,
        DoorOpeningSourceView sourceScroll,
        IRoomLoadProgress loaderProgress,
        int completedLoadingScrollUpdates,
        RoomScope loaded)
    {
        var samus = PlayerSamus();
        var camera = loaded.Camera;
        var elevator = loaded.Enemies.Elevator.ArrivalElevator;
        // Only a destination with an arriving elevator records a pending placement;
        // StepDoorOpeningScroll applies it once the loader has initialized that elevator, and
        // FinishDoorOpeningScroll rejects one still pending.
        if (elevator != null)
        {
            _elevatorPlacementAwaitingSetup = new LoaderSamusPlacement(
                elevator,
                samus.Position.Whole);
        }
        var state = DoorOpeningScrollState.Create(
            door,
            sourceSamus,
            camera.PixelPosition,
            _backgroundScroll.BackgroundPosition);
        var direction = door.Orientation.Direction;
        // The initial foreground is the scroll state's camera plus the direction's opening offset
        // from DoorOpeningScrollDefinitions.
        var initialForeground = state.CameraPosition
            + DoorOpeningScrollDefinitions.OpeningForegroundOffsets[direction];
        _backgroundScroll.BeginDoorOpeningViews(initialForeground);

        // This source background stays in the active room state until FinishDoorOpeningScroll
        // clears it; downward doors are flagged when it begins.
        _room.DoorSourceBackground = RoomDoorBackground.Begin(
            sourceScroll.SourceForeground,
            sourceScroll.ForegroundScroll.AsPlaneScroll(),
            initialForeground.AsPlaneScroll(),
            downward: direction == DoorDirection.Down);
        PublishDoorOpeningLayers(state, loaded);
        // Downward openings skip the initial layer scroll calculation.
        if (direction != DoorDirection.Down)
        {
            _backgroundScroll.CalculateLayerScrolls();
        }
        // Samus takes the state's position and the camera receives it before any catch-up steps
        // run.
        samus.Position = state.SamusPosition;
        camera.PublishDoorSamusPosition(samus.Position.Whole);
        // One StepDoorOpeningScroll per already completed loading update: with 3 the returned
        // state has advanced three times, and with 0 it is returned as created.
        for (var completed = 0; completed < completedLoadingScrollUpdates; completed++)
        {
            StepDoorOpeningScroll(state, loaderProgress, loaded);
        }

        return state;
    }

    /// <summary>Runs the next step of the door-opening scroll. Once the
    /// motion completes, the camera snaps to the destination.</summary>
    internal bool StepDoorOpeningScroll(
        DoorOpeningScrollState state,
        IRoomLoadProgress loaderProgress,
        RoomScope loaded)
    {
        Ensure.NotNull(state, nameof(state));
        var samus = PlayerSamus();
        var camera = loaded.Camera;
        // Advance returns true on the step where the motion completes; layers are republished and
        // layer scrolls recalculated on every step, completed or not.
        var motionCompleted = state.Advance();
        PublishDoorOpeningLayers(state, loaded);
        _backgroundScroll.CalculateLayerScrolls();
        if (motionCompleted)
        {
            // The scroll motion can stop one pixel short in each axis, so
            // publish the end state only after the motion has finished.
            state.SnapCameraToDestination();
            PublishDoorCameraPosition(state.CameraPosition, loaded);
        }
        // Checked on every step: the pending placement is applied once the elevator is
        // initialized, but if the motion completes first the load is rejected as invalid data.
        if (_elevatorPlacementAwaitingSetup is { Elevator: var elevator } elevatorPlacement)
        {
            if (EnemyCompositeListing.HasInitialized(loaderProgress, elevator))
            {
                // Samus is placed on the elevator once the loader has
                // initialized it.
                state.PlaceSamusOnElevator(elevatorPlacement.Position);
                _elevatorPlacementAwaitingSetup = null;
            }
            else if (motionCompleted)
            {
                throw new InvalidDataException(FormattableString.Invariant(
                    $"The door scroll finished before the loader initialized the arriving elevator in place {elevator.Ordinal}."));
            }
        }
        // Enemies initialized so far complete their deferred camera reads.
        var loaderHooks = loaded.Enemies.LoaderHooks;
        // Runs each step with the camera as published by that step, so an enemy initialized later
        // reads a later camera position.
        loaderHooks.CompleteLoaderTimeCameraReads(
            EnemyCompositeListing.InitializedPlaces(loaderProgress),
            camera.PixelPosition);
        if (motionCompleted && loaderHooks.HasDeferredLoaderTimeCameraReads)
        {
            throw new InvalidDataException("The door scroll finished before the loader initialized every enemy whose setup reads its camera.");
        }
        // Samus takes the state's position after any elevator placement, and her whole position
        // along the travel axis is published to the camera.
        samus.Position = state.SamusPosition;
        camera.PublishDoorSamusTravelAxis(
            DoorDirections.TravelAxis(state.Direction),
            samus.Position.Whole);
        // Returns whether this step completed the scroll motion.
        return motionCompleted;
    }

    /// <summary>
    /// Keeps the camera, foreground and background positions in step with the scroll state.
    /// </summary>
    private void PublishDoorOpeningLayers(
        DoorOpeningScrollState state,
        RoomScope loaded)
    {
        PublishDoorCameraPosition(state.CameraPosition, loaded);
        _backgroundScroll.BackgroundPosition = state.BackgroundPosition;
    }

    private void PublishDoorCameraPosition(
        Position16<RoomPixels> camera,
        RoomScope loaded)
    {
        // The door-transition camera and the foreground position always receive the same value
        // here.
        loaded.Camera.SetDoorTransitionPosition(camera);
        _backgroundScroll.ForegroundPosition = camera;
    }

    /// <summary>
    /// Built once on first use through the field-backed getter and indexed by door direction: a
    /// rightward door moves Samus's whole X to HalfBlockEnd of it, a leftward door to
    /// HalfBlockStart, and vertical doors leave her in place.
    /// </summary>
    private static IdentityTable<DoorDirection, Action<SamusState>> AlignSamusAfterDoorLoadingForDoorDirection =>
        field ??= new IdentityTable<DoorDirection, Action<SamusState>>(new Dictionary<DoorDirection, Action<SamusState>>
        {
            {
                DoorDirection.Right,
                samus => samus.Position = samus.Position.WithWholeX(
                    RoomGridConversions.HalfBlockEnd(samus.Position.X.Whole))
            },
            {
                DoorDirection.Left,
                samus => samus.Position = samus.Position.WithWholeX(
                    RoomGridConversions.HalfBlockStart(samus.Position.X.Whole))
            },
            // Vertical doors do not reposition Samus after loading.
            { DoorDirection.Down, _ => { } },
            { DoorDirection.Up, _ => { } }
        });

    /// <summary>
    /// Refuses to align while the scroll is running, then applies the door direction's rule from
    /// the table above.
    /// </summary>
    internal void AlignSamusAfterDoorLoading(DoorOpeningScrollState state)
    {
        Ensure.NotNull(state, nameof(state));
        if (state.Scroll.IsRunning)
        {
            throw new InvalidOperationException(
                "Door loading has not finished scrolling.");
        }

        var samus = PlayerSamus();
        AlignSamusAfterDoorLoadingForDoorDirection[state.Direction](samus);
    }

    /// <summary>
    /// Ends the door-opening scroll: requires finished motion and no pending elevator placement,
    /// nudges Samus off screen-edge blocks, prepares her for an armed elevator and drops the source
    /// background.
    /// </summary>
    internal void FinishDoorOpeningScroll(
        DoorOpeningScrollState state,
        RoomScope loaded)
    {
        Ensure.NotNull(state, nameof(state));
        if (state.Scroll.IsRunning)
        {
            throw new InvalidOperationException(
                "Door-opening scroll has not reached its endpoint.");
        }

        // X receives both edge nudges with the left one applied first, while Y receives only the
        // left nudge.
        var samus = PlayerSamus();
        if (_elevatorPlacementAwaitingSetup is not null)
        {
            throw new InvalidOperationException(
                "The door loader's Samus placement is still pending.");
        }
        // Nudge Samus off the screen-edge block positions in both axes.
        samus.Position = samus.Position.WithWhole(new Position16<RoomPixels>(
            NudgeOffScreenRightEdge(NudgeOffScreenLeftEdge(samus.Position.X.Whole)),
            NudgeOffScreenLeftEdge(samus.Position.Y.Whole)));
        // With an armed elevator, downward travel sets Samus up for the elevator and any other
        // travel locks out the player; without arming, nothing changes.
        if (loaded.Enemies.Elevator.DoorArming != ElevatorArming.None)
        {
            if (loaded.Enemies.Elevator.ElevatorTravel == VerticalDirection.Down)
            {
                SamusPoseMetadata.SetupForElevator(samus);
            }
            else
            {
                samus.Control.LockOutPlayer();
            }
        }

        // Clears the source background set by BeginDoorOpeningScroll.
        _room.DoorSourceBackground = null;
    }

    /// <summary>
    /// Loads a door's destination room while keeping the source room's foreground for the opening
    /// scroll, and returns both.
    /// </summary>
    internal DoorDestinationLoad LoadPendingDoorDestinationForTransition(
        DoorDefinition door,
        FixedPosition<RoomPixels> sourceSamus,
        RoomScope loaded)
    {
        Ensure.NotNull(door, nameof(door));
        var samus = PlayerSamus();
        var doors = loaded.RoomObjects.DoorContacts;
        // Computed from the source Samus before anything changes; it gives Samus's predicted
        // position after the whole scroll and the destination camera.
        var placement = CalculateDoorTransitionPlacement(door, sourceSamus);
        var selected = LoadSelectedRoom(door.DestinationRoom);
        samus.Xray.TransitionDirectGModeToIndirect();
        // Assets are loaded once here and passed in RoomEntry.ThroughDoor, so LoadRoom uses them
        // instead of loading again.
        var assets = LoadedRoomAssets.Load(
            _scrollCells,
            selected,
            RequireRoomAssetCatalogs());
        doors.GoThroughEnteredDoor(door);
        // The source area's map is stored before the destination area's
        // map is loaded.
        if (door.ExchangesExploredMaps)
        {
            _system.StoredExploredMaps.StoreLiveMap(loaded.Room.Area);
            _system.StoredExploredMaps.LoadLiveMap(selected.Area);
        }
        // An elevator still departing from the source room is prepared for
        // its arrival phase.
        if (loaded.Enemies.Elevator.ElevatorStatus == ElevatorActorStatus.Departing)
        {
            loaded.Enemies.Elevator.PrepareElevatorArrival();
        }
        // Samus moves to the predicted placement and any extra displacement is cleared before the
        // room is built.
        samus.Position = placement.SamusPosition;
        samus.Kinematics.ExtraDisplacement = FixedVector<RoomPixels>.Zero;
        // Capture the source room's foreground view before the destination
        // room replaces it.
        var sourceView = new DoorOpeningSourceView(
            _backgroundScroll.ForegroundScroll,
            new RoomBackgroundLayer(
                loaded.LevelData.ForegroundPlane.Cells,
                SourceScreenPictures(loaded)));
        // Keeping the source screen while scrolling in makes LoadRoom leave the final foreground
        // position and scroll calculation to the opening scroll.
        var outgoing = LoadRoom(
            door,
            selected,
            camera: placement.CameraPosition,
            RoomViewportLoadMode.KeepSourceScreenWhileScrollingIn,
            new RoomEntry.ThroughDoor(assets));
        SamusSuitShade.Show(_player.Colours, samus.EquippedItems);
        // Grounded movement is enabled for door arrivals, unlike the station and Ceres entries in
        // this class, which disable it.
        _player.GroundedSamusMovementEnabled = true;
        return new DoorDestinationLoad(sourceView, outgoing);
    }

    /// <summary>
    /// Overload for entries with no special handling, passing RoomEntry.Plain.
    /// </summary>
    internal RoomScope LoadRoom(
        DoorDefinition door,
        SelectedRoom room,
        Position16<RoomPixels> camera,
        RoomViewportLoadMode viewportLoadMode)
        => LoadRoom(door, room, camera, viewportLoadMode, RoomEntry.Plain);

    /// <summary>
    /// Builds and adopts the complete scope for a room; the order matters because earlier steps
    /// create what later ones receive, such as the earthquake, the room FX overlay and the enemy
    /// system.
    /// </summary>
    internal RoomScope LoadRoom(
        DoorDefinition door,
        SelectedRoom room,
        Position16<RoomPixels> camera,
        RoomViewportLoadMode viewportLoadMode,
        RoomEntry entry)
    {
        Ensure.NotNull(entry, nameof(entry));
        // A door entry hands in its already loaded assets; otherwise they
        // load here.
        var assets = entry.PreloadedAssets ?? LoadedRoomAssets.Load(
            _scrollCells,
            room,
            RequireRoomAssetCatalogs());

        // Captured before BeginConstruction, so its previous camera belongs to the room being
        // left; when it is null, the game-wide camera fractions stand in.
        var crossing = new RoomTransitionCarryOver(_room.Camera);
        // The previous scope's projectiles and enemies go into the hand-over; the new projectile
        // and enemy systems take them over further down.
        if (_room.Scope is { } previousScope)
        {
            previousScope.Projectiles.HandOverTo(_room.HandOver);
            previousScope.Enemies.HandOverTo(_room.HandOver);
        }
        var scrolls = new ScrollBoundaryCamera(assets.Scrolls);
        var bombs = new SamusBombProjectileSystem(
            _audioRequests,
            _artwork.SamusArtwork);
        // BeginConstruction creates the scope with the scroll camera and bomb system; parts built
        // later are passed to Complete at the end.
        var scope = _room.BeginConstruction(door, room, assets, entry, scrolls, bombs);
        var blockAnimations = new RoomBlockAnimations(room.State.Fx, door);
        scope.Floor = assets.CreateFloor();
        // The door's room-event setup composes onto the scope before the turning floor is shown.
        door.Setup.RoomEvent.Compose(scope);
        _display.ActiveTurningFloor = scope.ShownTurningFloor;
        var previousCamera = crossing.PreviousCamera;
        // When scrolling in, the new camera inherits the previous camera's tracking and starts at
        // the door-transition position, with the previous camera's position or the game-wide
        // fractions as its second argument.
        if (viewportLoadMode == RoomViewportLoadMode.KeepSourceScreenWhileScrollingIn)
        {
            if (previousCamera is not null)
            {
                scrolls.InheritTrackingState(previousCamera);
            }
            scrolls.SetDoorTransitionPosition(camera, previousCamera?.Position ?? _cameraFractions.Fractions);
        }
        else
        {
            // Other modes place the camera directly and keep fractional parts from the previous
            // camera, or from the game-wide fractions when there is none.
            scrolls.SetPosition(camera);
            if (previousCamera is not null)
            {
                scrolls.RetainFractions(previousCamera);
            }
            else
            {
                // The camera fractions are kept for the game's lifetime,
                // not the room's.
                scrolls.RetainFractions(_cameraFractions.Fractions);
            }
        }
        _backgroundScroll.BackgroundScrollModes = room.State.BackgroundScrollModes;
        // Only DisplayInitialViewport calculates scrolls at this point; any other mode prepares
        // the door-opening destination instead.
        if (viewportLoadMode == RoomViewportLoadMode.DisplayInitialViewport)
        {
            _backgroundScroll.CalculateScrolls();
        }
        else
        {
            var parallaxBasis = camera;
            // Only upward doors offset parallaxBasis; every other direction passes the camera
            // unchanged.
            if (door.Orientation.Direction == DoorDirection.Up)
            {
                parallaxBasis += DoorOpeningScrollDefinitions.UpwardParallaxBasis;
            }
            _backgroundScroll.PrepareDoorOpeningDestination(camera, parallaxBasis);
        }

        // Created per room from the state's FX, the door and the system's random number source,
        // then primed with the camera's pixel position.
        var roomEffect = RoomFxOverlayState.ForRoom(
            room.State.Fx,
            door,
            _system.RandomNumber,
            _audioRequests,
            room.Definition);
        roomEffect.PrimeViewport(scrolls.PixelPosition);
        // The setup behaviour composes with the scope, system, FX overlay and load mode before the
        // main behaviour composes.
        room.State.SetupBehavior.Compose(new RoomSetupComposition
        {
            Scope = scope,
            System = _system,
            FxOverlay = roomEffect,
            ViewportLoadMode = viewportLoadMode
        });

        room.State.MainBehavior.Compose(scope);
        // The room's FX overlay configures Samus's liquid physics.
        var samus = _player.Samus;
        samus.LiquidPhysics.ConfigureFor(roomEffect);

        // Colour effects also depend on the door, Samus's equipment and whether an area mini-boss
        // is defeated.
        var colourEffects = ColourEffectSystem.ForRoom(
            _colourEffectSession,
            room.State.Fx,
            door,
            samus.EquippedItems,
            _system.HasDefeatedAnyOf(room.Area, DefeatedBosses.AreaMiniBoss),
            _audioRequests);

        // Samus's speed echoes and shinespark crash echoes are cleared on every room load.
        samus.HorizontalSpeed.ClearSpeedEchoes();
        samus.Shinespark.ForgetCrashEchoes();
        // One earthquake instance is shared by the projectile system and, through the enemy
        // dependencies, the enemy system.
        var earthquake = new RoomEarthquake();
        var projectiles = new SamusProjectileSystem(
            _audioRequests,
            _beamCharge,
            _samusOverreads,
            new LeftBeamStartFromLastShot(5),
            new SamusShotCount(),
            _artwork.SamusArtwork,
            earthquake);
        // Takes over the projectiles handed over from the previous scope.
        projectiles.TakeOverFrom(_room.HandOver);
        // The same RoomAreaProgress fills two roles here and again serves as Bosses and Events for
        // the room objects.
        var story = new RoomAreaProgress(_system, room.Area);
        var samusAccess = new RoomObjectSamusAccess(_player);
        var roomObjectPowerReactions = new RoomObjectsReachedByEnemies(
            samusAccess,
            story,
            story,
            _audioRequests);
        var enemyRuntimeServices = new RoomEnemyRuntimeServices(
            _system,
            scrolls.Scrolls,
            _player,
            roomObjectPowerReactions,
            _display,
            story);
        // Most compatibility objects are new for each room; the fade step count, boost cadence and
        // kick distance are the loader's own instances and persist between rooms.
        var compatibility = new RoomEnemyCompatibility
        {
            PowerBombRadius = new PowerBombRadiusAfterKill(),
            BullInheritance = new PlaceInheritance<BullEnemyState>(32),
            BeetomInheritance = new PlaceInheritance<BeetomEnemyState>(32),
            PuyoCeilingTurn = new PuyoCeilingTurnFromLastDraw(),
            EffectActorPlaces = new EffectActorPlaces(),
            FadeStepCount = _fadeStepCount,
            UnauthoredBoostCadence = _unauthoredBoostCadence,
            YardKickDistance = _yardKickDistance,
            FallingSparkFloorProbe = new FallingSparkFloorProbe()
        };
        var enemies = new RoomEnemySystem(new RoomEnemySystemDependencies
        {
            Session = _enemySession,
            Compatibility = compatibility,
            Looks = scope.Looks,
            Definitions = CompiledRoomEnemyDefinitions.Instance,
            Services = enemyRuntimeServices,
            Area = room.Area,
            BossArtwork = _bossArtwork,
            BreakableTerrain = roomObjectPowerReactions.BreakableTerrain,
            RoomFx = roomEffect,
            DoorPassage = _doorTransition.Passage,
            Earthquake = earthquake,
            Scenery = new RoomEnemyScenery(
                scope.Floor,
                scope.CeresElevatorShaft,
                scope.TourianStatueRoom,
                scope.Warnings)
        });

        // Wraps the enemy system, so it can exist only after the enemies are constructed; room
        // objects use it for earthquake, enemy and thrown-projectile services.
        var roomObjectRuntimeServices = new RoomObjectRuntimeServices(enemies, _system);
        var roomObjectRoom = new RoomObjectRoom(assets.LevelData, _system, room.Area);
        var roomObjectServices = new RoomObjectServices
        {
            Samus = samusAccess,
            Bosses = story,
            Events = story,
            TourianStatue = scope.TourianStatueRoom,
            RoomFx = new RoomObjectFx(roomEffect, PlayerSamus),
            Earthquake = roomObjectRuntimeServices,
            Enemies = roomObjectRuntimeServices
        };
        var roomObjectSystem = new RoomObjectSystem(
            roomObjectRoom,
            roomObjectServices,
            roomObjectPowerReactions,
            _roomObjectVisuals,
            new CollectibleBlockPairs(),
            new ShotOpenedCapClosing<LockedDoor>(LockedDoorDefinitions.LandingSiteGreenDoorFacingLeft),
            new RoomObjectThrownProjectileSpawners(roomObjectRuntimeServices, roomObjectRuntimeServices));
        // The room-object population loads before the door setup runs and before the state places
        // its room objects.
        roomObjectSystem.PopulationLoader.LoadRoomPopulation(
            roomObjectRoom,
            room.State.ObjectPopulation,
            roomObjectServices);
        // Door setup runs against the loaded level, room objects, block animations and Samus once
        // the population is in place.
        door.Setup.Run(scrolls.Scrolls, new DoorSetupRoom
        {
            Level = assets.LevelData,
            Area = room.Area,
            RoomObjects = roomObjectSystem,
            BlockAnimations = blockAnimations,
            Scope = scope,
            Samus = samus,
            Display = _display,
            System = _system
        });
        room.State.SetupBehavior.PlaceRoomObjects(new RoomSetupPlacing
        {
            Room = room,
            Level = assets.LevelData,
            RoomObjects = roomObjectSystem,
            Scrolls = scrolls.Scrolls,
            System = _system
        });
        // Only entries that run the door-closing object spawn it.
        if (entry.RunsDoorClosingObject)
        {
            // The door-closing object is spawned at the entry door's block.
            roomObjectSystem.DoorObjects.SpawnDoorClosingObject(assets.LevelData, door);
        }
        // The beam shade is refreshed from Samus's equipped beams on every load.
        SamusProjectileSystem.ShowBeamShade(_player.Colours, samus.EquippedBeams);

        // Enemies handed over from the previous scope are taken over, Samus forgets enemies of
        // unloaded rooms, and the population then loads with the camera at its current pixel
        // position.
        enemies.TakeOverFrom(_room.HandOver);
        samus.Kinematics.ForgetUnloadedRoomEnemies();
        enemies.Load(new RoomEnemyLoadRequest(room.State.EnemyPopulation, scope.Appearance)
        {
            Level = assets.LevelData,
            Samus = samus,
            ControllerInput = _playerActions.Current,
            Camera = scrolls.PixelPosition,
            GunshipScenario = entry.GunshipScenario,
            ViewportLoadMode = viewportLoadMode
        });
        // Main behaviours implementing IRoomMainOverRoomEnemies compose again once the enemies
        // exist.
        if (room.State.MainBehavior is IRoomMainOverRoomEnemies enemyHook)
        {
            enemyHook.ComposeOverRoomEnemies(scope, enemies);
        }
        // A boss that hides the minimap marks its arena's map rows explored.
        if (enemies.LoaderHooks.BossHidesMinimap)
        {
            _hud.DisableMinimapForBoss();
            // Marks rows 0 to BossArenaMapRows - 1 downward in the room's map column: with 3 rows
            // it marks MapPosition and the tiles at Y +1 and +2; with 0 it marks none.
            for (var row = 0; row < enemies.LoaderHooks.BossArenaMapRows; row++)
            {
                _system.MarkExploredMapTile(
                    room.Area,
                    room.MapPosition + new Offset16<MapTiles>(0, row));
            }
        }
        // The setup behaviour starts with the loaded enemies and the escape quake held in the
        // room-main hand-overs.
        room.State.SetupBehavior.StartWithRoomEnemies(new RoomSetupEnemiesLoaded
        {
            Enemies = enemies,
            System = _system,
            EscapeQuake = _room.RoomMainHandOvers.EscapeQuake
        });

        var effects = new EnemyRoomEffectSite
        {
            Level = assets.LevelData,
            Scrolls = scrolls.Scrolls,
            Area = room.Area,
            RoomObjects = roomObjectSystem,
            FxOverlay = roomEffect,
            ColourEffects = colourEffects,
            Enemies = enemies,
            Samus = samus
        };
        // Pending gate projectile requests apply first, then effects requested by the last enemy
        // frame, then enemy glows.
        EnemyRoomEffects.ApplyPendingDownwardGateProjectileRequests(effects);
        _enemyRoomEffects.ApplyEnemyRequestedRoomEffects(enemies.LastEnemyFrame, effects);
        EnemyRoomEffects.StartEnemyGlows(enemies.LastEnemyFrame, effects);
        // A Tourian statue sequence exists only when the enemies report a statue; otherwise
        // Complete receives null.
        var statue = enemies.TourianStatue;
        var statueSequence = statue is null
            ? null
            : new TourianStatueSequence(_tourianStatueDependencies, new TourianStatueSequenceRoom
            {
                StatueRoom = statue.Room,
                Statue = statue.Actors,
                Level = assets.LevelData,
                Scrolls = scrolls.Scrolls,
                ArtworkFrames = scope.ArtworkFrames,
                FxOverlay = roomEffect,
                ColourEffects = colourEffects,
                Earthquake = enemies.Earthquake,
                RoomObjects = roomObjectSystem
            });
        // Adopt installs the completed scope in the active room state, and its result is what
        // callers receive.
        var loaded = _room.Adopt(scope.Complete(
            blockAnimations,
            roomEffect,
            colourEffects,
            projectiles,
            roomObjectSystem,
            enemies,
            statueSequence));
        // Scrolling-in loads return here, leaving the foreground to the door-opening scroll; other
        // modes sync the foreground to the camera and recalculate scrolls for the finished room.
        if (viewportLoadMode == RoomViewportLoadMode.KeepSourceScreenWhileScrollingIn)
        {
            return loaded;
        }

        _backgroundScroll.ForegroundPosition = scrolls.PixelPosition;
        _backgroundScroll.CalculateScrolls();
        return loaded;
    }

    /// <summary>Room records can vary their information by progress. The
    /// selector uses one copy of the confirmed events for the room and all
    /// it owns.</summary>
    internal SelectedRoom LoadSelectedRoom(RoomDefinition room)
    {
        // Reads the system's progress and the current Samus, so callers must install the Samus
        // whose items should count before calling.
        var area = Ensure.NotNull(room, nameof(room)).Area;
        var samus = _player.Samus;
        // The third value is true only when the morph ball is collected and max missiles is
        // non-zero; the fourth only when max power bombs is non-zero.
        var context = new RoomStateSelectionContext(
            _system.Progress.Events.Copy(),
            _system.BossesDefeatedIn(area),
            samus.CollectedItems.HasAny(SamusEquipmentFlags.MorphBall)
                && samus.MaxMissiles != 0,
            samus.MaxPowerBombs != 0);
        return SelectedRoom.ForProgress(room, context);
    }

    /// <summary>
    /// Predicts the outcome of a door scroll: replays the setup movement, the rebase and every
    /// moving scroll update, then applies the same edge nudges and half-block alignment as the
    /// steps after the scroll.
    /// </summary>
    private static DoorTransitionPlacement CalculateDoorTransitionPlacement(
        DoorDefinition door,
        FixedPosition<RoomPixels> source)
    {
        var direction = door.Orientation.Direction;
        var position = DoorOpeningScrollState.RebaseSamus(
            door,
            DoorOpeningScrollState.ApplySetupMovement(door, source));
        var step = DoorOpeningScrollState.GetSamusStep(door);
        // Advances by the door's step once per moving update; with 4 updates the position moves
        // four steps, and with 0 it stays at the rebased position.
        for (var remaining = DoorOpeningScrollState.MovingScrollUpdates(direction);
            remaining > 0; remaining--)
        {
            position = position.Advance(step);
        }

        // X gets both nudges with the left one first; Y later gets only the left nudge, as in
        // FinishDoorOpeningScroll.
        var horizontalPixel = NudgeOffScreenRightEdge(NudgeOffScreenLeftEdge(position.X.Whole));
        if (!DoorDirections.IsVertical(direction))
        {
            // Horizontal doors also align X to a half block, as AlignSamusAfterDoorLoading does
            // after the scroll.
            horizontalPixel = direction switch
            {
                // Both alignments point toward the room interior.
                DoorDirection.Right => RoomGridConversions.HalfBlockEnd(horizontalPixel),
                _ => RoomGridConversions.HalfBlockStart(horizontalPixel)
            };
        }

        position = position.WithWhole(new Position16<RoomPixels>(
            horizontalPixel,
            NudgeOffScreenLeftEdge(position.Y.Whole)));
        // Upward doors add UpwardCameraSnap to the destination camera; every other direction uses
        // the destination unchanged.
        var destination = DoorOpeningScrollState.GetDestination(door);
        return new DoorTransitionPlacement(
            direction == DoorDirection.Up
                ? destination + DoorOpeningScrollDefinitions.UpwardCameraSnap
                : destination,
            position);
    }

    /// <summary>
    /// Creates the Ceres-start Samus in the power suit at the start position and draws the first
    /// minimap frame for the loaded room.
    /// </summary>
    public void InitializeCeresStartSamus(RoomScope loaded)
    {
        Ensure.NotNull(loaded, nameof(loaded));
        var room = loaded.Room;
        var selected = LoadStationDefinitions.CeresElevator;
        var samus = InitializeSamus();
        samus.PlaceInPose(SamusPoseId.ForwardFacingPowerSuitPose);
        samus.Position = FixedPosition<RoomPixels>.FromWhole(
            CeresStartSamusPosition(selected));
        // Installed before the assist grant and the pose and animation setup, which act on
        // _player.Samus.
        _player.Samus = samus;
        SamusSuitShade.ShowPower(_player.Colours);
        _assists.GrantLoadoutToNewSamus(samus);

        SamusPoseMetadata.RefreshCollisionRadii(_player.Samus);
        SamusPresentation.InitializeAnimation(_player.Samus);
        _player.PreviousMovementTypeForXray = SamusPoseMetadata.ReadMovementType(_player.Samus);

        var geometry = GetActiveRoomGeometry(room);
        // The minimap frame takes the room's area and map position, the level size, Samus's whole
        // position and the short counter cast to int.
        _hud.UpdateMinimap(_system, new MinimapFrame
        {
            Area = geometry.Area,
            RoomMap = geometry.MapPosition,
            RoomSize = loaded.LevelData.Size,
            Samus = _player.Samus.Position.Whole,
            FrameCounter = (int)_clock.ShortCounter,
            MapRevealMode = _assists.Current.MapReveal,
            PresentationMap = _artwork.ScreenContent.Get(geometry.Area)
        });
        _player.GroundedSamusMovementEnabled = false;
    }

    /// <summary>
    /// Copies the room's area, map position and falling and rising camera offsets into a geometry
    /// value.
    /// </summary>
    internal static ActiveRoomGeometry GetActiveRoomGeometry(SelectedRoom room)
    {
        Ensure.NotNull(room, nameof(room));
        return new ActiveRoomGeometry(
            room.Area,
            room.MapPosition,
            room.FallingCameraOffset,
            room.RisingCameraOffset);
    }

    /// <summary>The source room's foreground block pictures. A turning
    /// floor that hides the level blocks draws none of them.</summary>
    private static RoomBlockPictureTable SourceScreenPictures(RoomScope scope)
        => scope.Room.State.TurningFloor.HidesLevelBlocks
            ? RoomBlockPictureTable.NoneDrawn(scope.BlockPictures.Sheet)
            : scope.BlockPictures.Resolve(
                scope.LevelData.ForegroundPlane,
                background: null,
                new RoomAppearanceView(scope.Appearance, scope.ArtworkFrames, scope.Looks),
                []);

    /// <summary>
    /// Builds a new catalog set on each call from the artwork tables and the scroll cells past room
    /// screens.
    /// </summary>
    private RoomAssetCatalogs RequireRoomAssetCatalogs() => new(
        _artwork.RoomVisualLayouts,
        _artwork.RoomLevelStreams,
        _artwork.RoomBlockSheets,
        _scrollCellsPastRoomScreens);

    /// <summary>Moves a pixel in the second block of a screen to half a
    /// block past that block's end.</summary>
    private static int NudgeOffScreenLeftEdge(int pixel) =>
        RoomGridConversions.BlockRowWithinScreen(pixel) == 1
            ? RoomGridConversions.BlockEnd(pixel) + 8
            : pixel;

    /// <summary>
    /// Mirror of NudgeOffScreenLeftEdge: a pixel in block 14 of its screen moves to 8 pixels before
    /// that block's start, and any other pixel stays as it is.
    /// </summary>
    private static int NudgeOffScreenRightEdge(int pixel) =>
        RoomGridConversions.BlockRowWithinScreen(pixel) == 14
            ? RoomGridConversions.BlockStart(pixel) - 8
            : pixel;
}
