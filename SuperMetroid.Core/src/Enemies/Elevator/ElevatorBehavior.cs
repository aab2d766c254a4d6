/*
 * Runs the elevator enemy as a small state machine whose status, door arming and travel direction
 * are stored in the room session's elevator record, not in each entity. CreateLoaded wraps each
 * spawned elevator in a running entity. InitializeElevator records where the elevator rests and,
 * if PrepareElevatorArrival ran beforehand, moves it to the arrival height with Samus on it. Each
 * frame, RunElevatorMainAi forwards to RunElevatorMain, which does nothing during a door passage
 * or while the elevator is idle and disarmed, and otherwise dispatches on status: wait for the
 * direction press, keep departing, or return to rest. Every step that moves the platform re-pins
 * Samus to it.
 */
using System;
using System.Collections.Generic;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Elevator;

internal sealed partial class ElevatorBehavior(
        EnemyRoomBinding room,
        EnemyAudioQueue audio,
        EnemyPassEvents passEvents,
        DoorPassage doorPassage)
    : IEnemySpecies, IEnemyLoadedFactory<ElevatorSpawnSettings>, IElevatorJourney {
    private readonly EnemyRoomBinding _room = room;
    private readonly EnemyAudioQueue _audio = audio;
    private readonly EnemyPassEvents _passEvents = passEvents;
    private readonly DoorPassage _doorPassage = doorPassage;
    /// <summary>
    /// Exposed through ArrivalElevator only while status is BeginArrivalReturn, so the property
    /// reads null once the return has started.
    /// </summary>
    private RoomEnemyPlace? _arrivalElevator;

    public EnemyOccupant CreateLoaded(
            RoomEnemyOccupant occupant,
            ElevatorSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common,
            EnemyPopulationSurroundings surroundings)
        => EnemyOccupant.Running(new ElevatorEntity(
            this, occupant, place, common, surroundings, settings));

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [
        EnemyDefinitionId.Elevator,
    ];

    public ElevatorArming DoorArming {
        get => _room.Session.Elevator.DoorArming;
        internal set => _room.Session.Elevator.DoorArming = value;
    }

    public ElevatorActorStatus ElevatorStatus {
        get => _room.Session.Elevator.Status;
        internal set => _room.Session.Elevator.Status = value;
    }

    public VerticalDirection ElevatorTravel {
        get => _room.Session.Elevator.Travel;
        private set => _room.Session.Elevator.Travel = value;
    }

    /// <summary>
    /// True while departing in either direction, or in any non-idle status while Travel is Down;
    /// for example, ReturningToRest with Travel Up gives false. Travel is only written on departure
    /// and is not cleared by ResetStatus, so an arrival return sees the last departure's direction.
    /// </summary>
    public bool ElevatorRunsSamusMovement =>
        ElevatorStatus is ElevatorActorStatus.Departing
        || (ElevatorStatus != ElevatorActorStatus.Inactive
            && ElevatorTravel is VerticalDirection.Down);

    public RoomEnemyPlace? ArrivalElevator {
        get => ElevatorStatus == ElevatorActorStatus.BeginArrivalReturn
            ? _arrivalElevator
            : null;
        private set => _arrivalElevator = value;
    }

    public void PublishElevatorDoorContact() {
        DoorArming = ElevatorArming.DoorContact;
    }

    public void ResumeFromPause() {
        // Passes ElevatorArming.None to UnpauseDisarmsElevator.ArmingAfterResume and stores
        // whatever that returns.
        DoorArming = UnpauseDisarmsElevator.ArmingAfterResume(ElevatorArming.None);
    }

    /// <summary>
    /// InitializeElevator tests for BeginArrivalReturn to decide whether a newly spawned elevator
    /// starts at its arrival height.
    /// </summary>
    public void PrepareElevatorArrival() {
        DoorArming = ElevatorArming.DoorLoad;
        ElevatorStatus = ElevatorActorStatus.BeginArrivalReturn;
    }

    public void ResetStatus() {
        // Idle plus no arming is exactly the case RunElevatorMain skips, so the elevator stays
        // dormant until something arms it.
        ElevatorStatus = ElevatorActorStatus.Inactive;
        DoorArming = ElevatorArming.None;
    }

    internal ElevatorEnemyState InitializeElevator(
            ElevatorSpawnSettings elevatorSpawnSettings,
            RoomEnemyPlace place,
            SamusState samus) {
        var state = new ElevatorEnemyState();
        place.Frame = EnemyFrameId.PointAtOrigin;
        state.Playback = EnemyAnimationPlayback.Start(
            place,
            ElevatorAnimations.StartingWith(ElevatorSegment.Idle));
        // Taken before any arrival move, so RestingY is the spawn height that
        // MoveElevatorBackToRest later stops at.
        state.RestingY = place.Position.Y.Whole;
        // Without a prepared arrival, any leftover arming or status is cleared, and the elevator
        // stays at its spawn position.
        if (ElevatorStatus != ElevatorActorStatus.BeginArrivalReturn) {
            DoorArming = ElevatorArming.None;
            ElevatorStatus = ElevatorActorStatus.Inactive;

            return state;
        }

        // Status is left at BeginArrivalReturn, so the first main frame publishes
        // ArrivalReturnStarted and begins moving back toward RestingY.
        place.Position = place.Position.WithWholeY(elevatorSpawnSettings.ArrivalY);
        PinSamusToElevator(place, samus);
        ArrivalElevator = place;

        return state;
    }

    #region Main
    private readonly record struct ElevatorMainInput(
        ElevatorSpawnSettings Settings,
        RoomEnemyPlace Place,
        ElevatorEnemyState State,
        SamusState Samus,
        GameplayAction NewlyPressedControllerInput,
        SamusProjectileSystem SamusProjectiles);

    /// <summary>
    /// Built once on first use. The BeginArrivalReturn entry switches to ReturningToRest before
    /// publishing, so the start event fires only once, and it still moves the platform in that same
    /// frame.
    /// </summary>
    private IdentityTable<ElevatorActorStatus, Action<ElevatorMainInput>>
        RunElevatorMainForElevatorActorStatus => field ??= new(
            new Dictionary<ElevatorActorStatus, Action<ElevatorMainInput>> {
            [ElevatorActorStatus.Inactive] = input => {
                WaitForElevatorDirectionInput(
                    input.Settings,
                    input.Place,
                    input.Samus,
                    input.NewlyPressedControllerInput,
                    input.SamusProjectiles);
            },
            [ElevatorActorStatus.Departing] = input => {
                MoveDepartingElevator(input.Place, input.Samus);
            },
            [ElevatorActorStatus.BeginArrivalReturn] = input => {
                ElevatorStatus = ElevatorActorStatus.ReturningToRest;
                _passEvents.Publish(new ElevatorEvent(
                    ElevatorFrameEvent.ArrivalReturnStarted));
                MoveElevatorBackToRest(
                    input.Settings,
                    input.Place,
                    input.State,
                    input.Samus);
            },
            [ElevatorActorStatus.ReturningToRest] = input =>
                MoveElevatorBackToRest(
                    input.Settings,
                    input.Place,
                    input.State,
                    input.Samus),
        });

    private void RunElevatorMain(
            ElevatorSpawnSettings elevatorSpawnSettings,
            RoomEnemyPlace place,
            ElevatorEnemyState state,
            SamusState samus,
            GameplayAction newlyPressedControllerInput,
            SamusProjectileSystem samusProjectiles) {
        // An Inactive elevator with some arming set, such as DoorContact, still runs and checks
        // for the direction press.
        if (_doorPassage.IsUnderWay
            || (ElevatorStatus == ElevatorActorStatus.Inactive
                && DoorArming == ElevatorArming.None)) {
            return;
        }

        RunElevatorMainForElevatorActorStatus[ElevatorStatus](new ElevatorMainInput(
            elevatorSpawnSettings,
            place,
            state,
            samus,
            newlyPressedControllerInput,
            samusProjectiles));
    }

    internal void WaitForElevatorDirectionInput(
            ElevatorSpawnSettings elevatorSpawnSettings,
            RoomEnemyPlace place,
            SamusState samus,
            GameplayAction newlyPressedControllerInput,
            SamusProjectileSystem samusProjectiles) {
        var requiredDirection = elevatorSpawnSettings.Direction;
        var requiredInput = ElevatorActorDefinitions
            .RequiredDirectionInputs[requiredDirection];
        // With no matching newly pressed input, arming is cleared, so the gate in RunElevatorMain
        // skips this elevator until it is armed again.
        if (!newlyPressedControllerInput.HasAny(requiredInput)) {
            DoorArming = ElevatorArming.None;

            return;
        }

        _audio.QueueEnemySound(
            EnemySoundEffectDefinitions.ElevatorDepartureSound,
            SoundRequestPriority.Normal);
        _audio.QueueEnemySound(
            EnemySoundEffectDefinitions.ElevatorDepartureSpinJumpStop,
            SoundRequestPriority.Normal);
        // Samus's pose is set up and her projectiles are reset before pinning. Storing the
        // direction and Departing makes MoveDepartingElevator run from the next frame on.
        SamusPoseMetadata.SetupForElevator(samus);
        samusProjectiles.Reset();
        PinSamusToElevator(place, samus);
        ElevatorTravel = requiredDirection;
        ElevatorStatus = ElevatorActorStatus.Departing;
        _passEvents.Publish(new ElevatorEvent(ElevatorFrameEvent.DepartureStarted));
    }

    /// <summary>
    /// Moves TravelSpeed toward ElevatorTravel every frame and re-pins Samus. Nothing here ends the
    /// departure.
    /// </summary>
    private void MoveDepartingElevator(RoomEnemyPlace place, SamusState samus) {
        AddElevatorYVelocity(place, ElevatorActorDefinitions.TravelSpeed.Toward(
            ElevatorTravel));
        PinSamusToElevator(place, samus);
    }

    private void MoveElevatorBackToRest(
            ElevatorSpawnSettings elevatorSpawnSettings,
            RoomEnemyPlace place,
            ElevatorEnemyState state,
            SamusState samus) {
        bool elevatorReturnShouldContinue;
        // The Up case continues while whole Y < RestingY, but the other case continues while Y ≥
        // RestingY. For example, with RestingY 100, an Up elevator stops once Y reaches 100, while
        // a Down one keeps going at 100 and stops below it.
        if (elevatorSpawnSettings.Direction == VerticalDirection.Up) {
            AddElevatorYVelocity(place, ElevatorActorDefinitions.TravelSpeed);
            elevatorReturnShouldContinue = place.Position.Y.Whole < state.RestingY;
        }
        else {
            AddElevatorYVelocity(place, -ElevatorActorDefinitions.TravelSpeed);
            elevatorReturnShouldContinue = place.Position.Y.Whole >= state.RestingY;
        }

        if (elevatorReturnShouldContinue) {
            PinSamusToElevator(place, samus);
            return;
        }

        // Snapping to RestingY removes any overshoot from the last step. Samus's control is
        // unlocked only here, after the platform is idle and disarmed.
        ElevatorStatus = ElevatorActorStatus.Inactive;
        DoorArming = ElevatorArming.None;
        _audio.QueueEnemySound(
            EnemySoundEffectDefinitions.ElevatorSoundStop,
            SoundRequestPriority.Normal);
        place.Position = place.Position.WithWholeY(state.RestingY);
        samus.Control.Unlock();
        PinSamusToElevator(place, samus);
        _passEvents.Publish(new ElevatorEvent(
            ElevatorFrameEvent.ArrivalCompleted));
    }
    #endregion

    #region Helpers
    private static void AddElevatorYVelocity(
            RoomEnemyPlace place,
            SignedSixteenSixteen velocity) {
        // Applies a signed 16.16 step to Y through MovedBy, so sub-pixel motion carries over
        // between frames.
        place.Position = place.Position.WithY(place.Position.Y.MovedBy(velocity));
    }

    private static void PinSamusToElevator(RoomEnemyPlace place, SamusState samus) {
        // Puts Samus's whole Y 26 below the platform's (platform at 200 gives 174), zeroes her Y
        // fraction, matches the platform's whole X, and stops her vertical velocity so gravity
        // can't pull her off.
        samus.Position = samus.Position.WithWholeY(place.Position.Y.Whole - 26);
        samus.Kinematics.Position =
            samus.Kinematics.Position.WithFractionY(PixelFraction.None);
        samus.Position = samus.Position.WithWholeX(place.Position.X.Whole);
        samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity
            .Stopped();
    }

    internal static void AdvanceElevatorTypedAnimation(
            RoomEnemyPlace place,
            ElevatorEnemyState elevatorEnemyState) {
        // Advances without sound; the read and write lambdas let the shared helper update Playback
        // on this state object.
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            elevatorEnemyState,
            ElevatorAnimations.Segments,
            read: state => state.Playback,
            write: (state, playback) => state.Playback = playback);
    }
    #endregion

    /// <summary>
    /// Per-frame entry point; it unpacks Samus, new presses and projectiles from the AI frame.
    /// </summary>
    internal void RunElevatorMainAi(
            ElevatorSpawnSettings elevatorSpawnSettings,
            RoomEnemyPlace place,
            ElevatorEnemyState elevatorEnemyState,
            IEnemyAiFrame frame)
        => RunElevatorMain(
            elevatorSpawnSettings,
            place,
            elevatorEnemyState,
            frame.Samus,
            frame.NewlyPressedControllerInput,
            frame.SamusProjectiles);
}
