/*
 * Runs the Baby Metroid as a state machine keyed by BabyMetroidAction. Each update,
 * RunBabyMetroidMain runs the current action's step, which mostly sets a velocity, then moves the
 * place by that velocity, then advances the membrane pulse. The actions lead from waiting for the
 * camera, through feeding on the enemy placed after it, hovering near and draining Samus, and
 * flying beside and releasing her, to following and exiting. Touch, bomb and shot handlers change
 * the velocity or the action, but only while ReactsToSamus is set. Animation advances separately,
 * and its one cue may play a cry or restart the remorse segment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The Baby Metroid: its entrance, flight to the Sidehopper and feeding,
/// the horizontal lock, draining and releasing Samus, and its exit.
/// </summary>
internal sealed partial class BabyMetroidBehavior : IEnemySpecies, IEnemyLoadedFactory<EnemySpawnSettings>
{
    /// <summary>
    /// Each loaded occupant gets its own entity, and every entity holds this behavior, so all of
    /// them share the services injected below.
    /// </summary>
    public EnemyOccupant CreateLoaded(RoomEnemyOccupant occupant,
        EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings) =>
        EnemyOccupant.Running(new BabyMetroidEntity(this, occupant, place, common, surroundings));

    /// <summary>
    /// Stores the services the state machine reaches through: audio, pass events for camera and
    /// wall changes, the room for scroll writes and random reads, the place list for finding the
    /// victim, and the fade count that gates the membrane pulse.
    /// </summary>
    internal BabyMetroidBehavior(EnemyRoomBinding room, EnemyPlaces places,
        SharedFadeStepCount fadeStepCount, EnemyPassEvents passEvents, EnemyAudioQueue audio)
    {
        _audio = audio;
        _passEvents = passEvents;
        _fadeStepCount = fadeStepCount;
        _room = room;
        _places = places;
    }

    /// <summary>
    /// This species serves only the BabyMetroid definition.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.BabyMetroid];
    private readonly EnemyPassEvents _passEvents;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyPlaces _places;
    private readonly SharedFadeStepCount _fadeStepCount;
    /// <summary>
    /// Sound effects are queued at normal priority.
    /// </summary>
    private void RequestBabyMetroidSound(SoundEffectId sound) =>
        _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);
    /// <summary>
    /// Music requests are wrapped with the shortest queue delay before being queued.
    /// </summary>
    private void RequestBabyMetroidMusic(MusicRequest request) =>
        _audio.QueueEnemyMusic(new DelayedMusicRequest(request, MusicQueueDelay.Shortest));
    private readonly EnemyAudioQueue _audio;

    /// <summary>
    /// Sets up a freshly placed Baby Metroid. It blocks the plasma beam, animates, and restarts its
    /// animation clock. It starts in WaitForCamera, or in Dormant, hidden and ignoring Samus, when
    /// the camera X lies before the room.
    /// </summary>
    internal static BabyMetroidEnemyState InitializeBabyMetroid(RoomEnemyPlace place, int cameraX)
    {
        place.Contact = place.Contact.With(EnemyContact.BlocksPlasmaBeam);
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.AnimationClock.Restart();
        // When this holds, the enemy stays Dormant: nothing in the state machine leaves that
        // action, and its step only zeroes velocity.
        bool entersFutureRoom = CameraPastRoomEdge.LiesBeforeRoom(cameraX);
        var state = new BabyMetroidEnemyState(
            entersFutureRoom ? BabyMetroidAction.Dormant : BabyMetroidAction.WaitForCamera,
            BabyMetroidSegment.Normal)
        {
            Velocity = default,
        };
        if (entersFutureRoom)
        {
            place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
            place.Presence = place.Presence.With(EnemyPresence.Hidden);
        }

        // Touches and shots are ignored from here until the rise after feeding ends.
        state.ReactsToSamus = false;
        // Copies the state's shading so the first drawn frame matches the membrane state.
        place.Shading = state.Shading;
        return state;
    }

    /// <summary>
    /// The order matters. The state step sets the velocity first, then the position moves by it in
    /// the same update, so a step that zeroes velocity leaves the place still. The bomb system is
    /// checked up front even though only draining Samus uses it.
    /// </summary>
    internal void RunBabyMetroidMain(RoomEnemyPlace place, BabyMetroidEnemyState state,
        SamusState samus, Position16<RoomPixels> camera, SamusBombProjectileSystem samusBombs)
    {
        Ensure.NotNull(samusBombs);
        RunBabyMetroidState(place, state, samus, camera, samusBombs);
        // Applied even while the drain handlers pin the position directly. They zero or leave
        // velocity at zero, so the pin holds.
        place.Position = place.Position.MovedBy(state.Velocity);
        // Once the shared fade count is past its start, the pulse stops, and with it the cry
        // counting that the pulse drives.
        if (!_fadeStepCount.IsPastStart)
            StepBabyMetroidMembranePulse(place, state);
    }

    /// <summary>
    /// Dispatches on the action. The Begin actions set a timer or a side effect, then use goto
    /// case, so the next action's work runs in the same update instead of one update later.
    /// </summary>
    private void RunBabyMetroidState(RoomEnemyPlace place, BabyMetroidEnemyState state,
        SamusState samus, Position16<RoomPixels> camera, SamusBombProjectileSystem samusBombs)
    {
        switch (state.Action)
        {
            // Keeps a dormant enemy from drifting on leftover velocity.
            case BabyMetroidAction.Dormant:
                state.Velocity = default;
                return;
            case BabyMetroidAction.WaitForCamera:
                WaitForBabyMetroidCamera(state, camera);
                return;
            case BabyMetroidAction.BeginEntranceDelay:
                state.Action = BabyMetroidAction.EntranceDelay;
                // StepRunsOut in the next case both steps this timer and reports its expiry.
                state.StateTimer.LastFor(BabyMetroidFightDefinitions.EntranceDelayUpdates);
                goto case BabyMetroidAction.EntranceDelay;
            case BabyMetroidAction.EntranceDelay:
                // On expiry, the battle track is requested and the flight starts in the same
                // update.
                if (state.StateTimer.StepRunsOut())
                {
                    RequestBabyMetroidMusic(MusicRequest.SelectTrack(MusicTrack.KraidAndPhantoonBattle));
                    state.Action = BabyMetroidAction.FlyToSidehopper;
                    goto case BabyMetroidAction.FlyToSidehopper;
                }
                return;
            case BabyMetroidAction.FlyToSidehopper:
                // The divisor handed to the gradual acceleration differs per action: 1 here and in
                // both chases, 16 for the rises, the fly-beside legs and the exit, 6 when
                // hovering, and 8 when following.
                GraduallyAccelerateBabyMetroid(place, state, 1,
                    BabyMetroidFightDefinitions.SidehopperRendezvous, camera);
                // The flight ends once its box overlaps the rendezvous rectangle, grown by
                // RendezvousReach.
                if (BabyMetroidOverlapsRectangle(place, BabyMetroidFightDefinitions.SidehopperRendezvous,
                    BabyMetroidFightDefinitions.RendezvousReach))
                    state.Action = BabyMetroidAction.ChaseSidehopper;
                return;
            case BabyMetroidAction.ChaseSidehopper:
            {
                // Throws if the place after this one is free.
                RoomEnemyPlace sidehopper = RequireBabyMetroidVictim(place);
                // The target is recomputed from the victim's current position each update, so the
                // chase follows it as it moves.
                GraduallyAccelerateBabyMetroid(place, state, 1,
                    sidehopper.Position.Whole + BabyMetroidFightDefinitions.LatchOffset, camera);
                if (BabyMetroidActorsOverlap(place, sidehopper))
                    state.Action = BabyMetroidAction.AttachToSidehopper;
                return;
            }
            case BabyMetroidAction.AttachToSidehopper:
                // Keeps running until the exact approach reaches the latch point on both axes.
                AttachBabyMetroidToSidehopper(place, state);
                return;
            case BabyMetroidAction.DrainSidehopper:
                DrainBabyMetroidVictim(place, state);
                return;
            case BabyMetroidAction.ActivateSidehopperCorpse:
                // Throws unless the victim's entity is by now a DeadSidehopperEntity.
                DeadSidehopperBehavior.ActivateDeadSidehopperVictim(RequireBabyMetroidVictimCorpse(place).State);
                state.Action = BabyMetroidAction.RiseAfterFeeding;
                state.StateTimer.LastFor(BabyMetroidFightDefinitions.RiseUpdates);
                goto case BabyMetroidAction.RiseAfterFeeding;
            case BabyMetroidAction.RiseAfterFeeding:
                // The rise keeps the Baby Metroid's own X and aims at RiseY. It ends when its
                // timer runs out, not on arrival.
                GraduallyAccelerateBabyMetroid(place, state, 16,
                    new Position16<RoomPixels>(place.Position.X.Whole, BabyMetroidFightDefinitions.RiseY), camera);
                if (state.StateTimer.StepRunsOut())
                {
                    // The rise's end undoes what the camera wait set up: the screens are reopened
                    // aligned to the top, the wall blocks are cleared, and touches and shots count
                    // again.
                    state.Action = BabyMetroidAction.HoverNearSamus;
                    state.ReactsToSamus = true;
                    SetBabyMetroidScrollPair(RoomScrollState.OpenAlignedToTop);
                    QueueBabyMetroidWallObjects(BabyMetroidWallMutation.Clear);
                }
                return;
            case BabyMetroidAction.HoverNearSamus:
                // Switches to ChaseSamus once the horizontal lock builds up or Samus is left of X
                // 512.
                HoverBabyMetroidNearSamus(place, state, samus, camera);
                return;
            case BabyMetroidAction.ChaseSamus:
                // This action only steers. The latch itself happens in ResolveBabyMetroidTouch,
                // once contact brings it exactly onto the latch point.
                GraduallyAccelerateBabyMetroid(place, state, 1,
                    samus.Position.Whole + BabyMetroidFightDefinitions.LatchOffset, camera);
                return;
            case BabyMetroidAction.BeginDrainingSamus:
                // Set once when draining begins. DrainSamusWithBabyMetroid resets it to Inactive
                // when the drain ends.
                samus.MetroidAttachmentShade = SamusMetroidAttachmentShade.SpeedBoostNext;
                state.Action = BabyMetroidAction.DrainSamus;
                goto case BabyMetroidAction.DrainSamus;
            case BabyMetroidAction.DrainSamus:
                DrainSamusWithBabyMetroid(place, state, samus, samusBombs);
                return;
            // Entered from DrainSamusWithBabyMetroid once Samus's health is below 2.
            case BabyMetroidAction.BeginPostDrainPause:
                state.Action = BabyMetroidAction.PostDrainPause;
                state.StateTimer.LastFor(BabyMetroidFightDefinitions.PostDrainPauseUpdates);
                goto case BabyMetroidAction.PostDrainPause;
            case BabyMetroidAction.PostDrainPause:
                if (state.StateTimer.StepRunsOut())
                {
                    state.Action = BabyMetroidAction.RiseAfterDrainingSamus;
                    state.StateTimer.LastFor(BabyMetroidFightDefinitions.RiseUpdates);
                    goto case BabyMetroidAction.RiseAfterDrainingSamus;
                }
                return;
            case BabyMetroidAction.RiseAfterDrainingSamus:
                // Rises above Samus's current X rather than its own X, as the feeding rise does.
                GraduallyAccelerateBabyMetroid(place, state, 16,
                    new Position16<RoomPixels>(samus.Position.X.Whole, BabyMetroidFightDefinitions.RiseY), camera);
                if (state.StateTimer.StepRunsOut())
                {
                    // The fly-beside phase starts with the left leg, the fly-away cry and the
                    // LatchedOn segment.
                    RequestBabyMetroidSound(BabyMetroidSoundDefinitions.FlyAwayCry);
                    state.Action = BabyMetroidAction.FlyBesideSamus;
                    state.DepartureSide = HorizontalDirection.Left;
                    state.StateTimer.LastFor(BabyMetroidFightDefinitions.FlyBesideUpdates);
                    SetBabyMetroidAnimation(place, state, BabyMetroidSegment.LatchedOn);
                    goto case BabyMetroidAction.FlyBesideSamus;
                }
                return;
            case BabyMetroidAction.FlyBesideSamus:
            {
                // Runs two timed legs. The left leg aims 64 pixels left of Samus, passed through
                // OffRoomPlaces.Place, at Y 100. The right leg aims 96 pixels right at Y 104. For
                // Samus at X 600, the targets are about 536 and 696.
                bool leftSide = state.DepartureSide == HorizontalDirection.Left;
                GraduallyAccelerateBabyMetroid(place, state, 16, leftSide
                    ? new Position16<RoomPixels>(OffRoomPlaces.Place(samus.Position.X.Whole - 64), 100)
                    : new Position16<RoomPixels>(samus.Position.X.Whole + 96, 104), camera);
                if (!state.StateTimer.StepRunsOut())
                    return;
                if (leftSide)
                {
                    state.DepartureSide = HorizontalDirection.Right;
                    // The right leg's length is set here directly rather than from
                    // FlyBesideUpdates.
                    state.StateTimer.LastFor(89);
                    goto case BabyMetroidAction.FlyBesideSamus;
                }
                // After the right leg, it holds Samus with the remorse segment until the release
                // timer runs out.
                state.Action = BabyMetroidAction.HoldSamusBeforeRelease;
                state.StateTimer.LastFor(BabyMetroidFightDefinitions.HoldBeforeReleaseUpdates);
                SetBabyMetroidAnimation(place, state, BabyMetroidSegment.Remorse);
                return;
            }
            case BabyMetroidAction.HoldSamusBeforeRelease:
                // On expiry, Samus is released and reactions resume. FollowReleasedSamus runs in
                // this update either way, but its result is ignored here, so the exit is only
                // decided from ReleasedFollow in a later update.
                if (state.StateTimer.StepRunsOut())
                {
                    samus.Drained.Release(samus);
                    state.ReactsToSamus = true;
                    state.Action = BabyMetroidAction.ReleasedFollow;
                }
                FollowReleasedSamus(place, state, samus, camera);
                return;
            case BabyMetroidAction.BeginExit:
                // The remorse cry plays once, as the exit begins.
                RequestBabyMetroidSound(BabyMetroidSoundDefinitions.RemorseCry);
                state.Action = BabyMetroidAction.Exit;
                goto case BabyMetroidAction.Exit;
            case BabyMetroidAction.Exit:
                // On reaching the exit rectangle, it stops, stops animating, clears the Hidden
                // flag and goes Dormant. No shown action leaves Dormant.
                GraduallyAccelerateBabyMetroid(place, state, 16,
                    BabyMetroidFightDefinitions.ExitPoint, camera);
                if (BabyMetroidOverlapsRectangle(place, BabyMetroidFightDefinitions.ExitPoint,
                    BabyMetroidFightDefinitions.ExitReach))
                {
                    state.Velocity = default;
                    place.Processing = place.Processing.Without(EnemyProcessing.Animates);
                    place.Presence = place.Presence.Without(EnemyPresence.Hidden);
                    state.Action = BabyMetroidAction.Dormant;
                }
                return;
            case BabyMetroidAction.ReleasedFollow:
            // Any action without its own case behaves as ReleasedFollow.
            default:
                if (FollowReleasedSamus(place, state, samus, camera))
                    state.Action = BabyMetroidAction.BeginExit;
                return;
        }
    }

    private void WaitForBabyMetroidCamera(BabyMetroidEnemyState state,
        Position16<RoomPixels> camera)
    {
        // Waits until the camera reaches 200h, then pins the camera there,
        // closes the room and advances.
        if (CameraPastRoomEdge.CameraPast(camera.X, 0x200) <= 0)
        {
            // The camera position is published as a pass event rather than written here. Enabling
            // cries lets the membrane pulse start counting them, until Samus is fully drained.
            _passEvents.Publish(new EnemyCameraXWrite(0x200));
            SetBabyMetroidScrollPair(RoomScrollState.Closed);
            QueueBabyMetroidWallObjects(BabyMetroidWallMutation.Create);
            state.Action = BabyMetroidAction.BeginEntranceDelay;
            state.CryEnabled = true;
        }
    }

    /// <summary>
    /// Writes one scroll state to every screen in ClosingScreens. It is called with Closed when the
    /// camera is pinned and with OpenAlignedToTop after the feeding rise.
    /// </summary>
    private void SetBabyMetroidScrollPair(RoomScrollState highState)
    {
        foreach (Position16<RoomScreens> screen in BabyMetroidFightDefinitions.ClosingScreens)
            _room.Services.RoomScroll.Write(screen, highState);
    }

    /// <summary>
    /// Publishes one wall change per block in WallBlocks. Create is used when the room closes,
    /// Clear when it reopens.
    /// </summary>
    private void QueueBabyMetroidWallObjects(BabyMetroidWallMutation mutation)
    {
        foreach (Position16<RoomBlocks> block in BabyMetroidFightDefinitions.WallBlocks)
            _passEvents.Publish(new BabyMetroidWallChange(
                new RoomObjectSpawnRequest<BabyMetroidWallMutation>(block, mutation)));
    }

    /// <summary>
    /// Approaches the victim's latch point with the exact per-axis acceleration. Until both axes
    /// report reached, it returns with only the velocity updated. On arrival, feeding starts, and
    /// touches and shots are shut off for its length.
    /// </summary>
    private void AttachBabyMetroidToSidehopper(RoomEnemyPlace place, BabyMetroidEnemyState state)
    {
        Position16<RoomPixels> target = RequireBabyMetroidVictim(place).Position.Whole
            + BabyMetroidFightDefinitions.LatchOffset;
        if (!AccelerateBabyMetroidExactly(place, state, BabyMetroidFlightDefinitions.LatchAcceleration, target))
            return;
        // Snaps onto the target and zeroes the velocity.
        state.Velocity = default;
        place.Position = place.Position.WithWhole(target);
        SetBabyMetroidAnimation(place, state, BabyMetroidSegment.LatchedOn);
        state.Action = BabyMetroidAction.DrainSidehopper;
        state.PaceMembrane(BabyMetroidMembranePace.Feeding);
        state.ReactsToSamus = false;
        state.SidehopperDrain.LastFor(BabyMetroidFightDefinitions.SidehopperDrainUpdates);
    }

    /// <summary>
    /// While feeding, the position is pinned to the victim plus a shake offset taken from the frame
    /// counter plus LatchOffset. The position is not moved by velocity, which was zeroed at the
    /// latch.
    /// </summary>
    private void DrainBabyMetroidVictim(RoomEnemyPlace place, BabyMetroidEnemyState state)
    {
        RoomEnemyPlace sidehopper = RequireBabyMetroidVictim(place);
        place.Position = place.Position.WithWhole(sidehopper.Position.Whole
            + MotherBrainShake.OffsetOn(MotherBrainCadenceDefinitions.BabyMetroidShakeStep,
                place.FrameCounter)
            + BabyMetroidFightDefinitions.LatchOffset);
        // When the feeding timer runs out, the next update turns the victim's corpse active and
        // starts the rise.
        if (state.SidehopperDrain.StepRunsOut())
        {
            state.Action = BabyMetroidAction.ActivateSidehopperCorpse;
            SetBabyMetroidAnimation(place, state, BabyMetroidSegment.FinishDraining);
            state.PaceMembrane(BabyMetroidMembranePace.Calm);
        }
    }

    /// <summary>
    /// Feeds the horizontal lock with an 8-pixel closeness test before choosing to chase or to keep
    /// hovering. A hover uses divisor 6.
    /// </summary>
    private void HoverBabyMetroidNearSamus(RoomEnemyPlace place, BabyMetroidEnemyState state,
        SamusState samus, Position16<RoomPixels> camera)
    {
        UpdateBabyMetroidHorizontalLock(state, place.Position.X.Whole, samus.Position.X.Whole, 8);
        if (state.HorizontalLock.HasBuiltTo(256) || samus.Position.X.Whole < 512)
        {
            state.Action = BabyMetroidAction.ChaseSamus;
            return;
        }
        GraduallyAccelerateBabyMetroid(place, state, 6,
            SelectBabyMetroidHoverTarget(state, samus.Position.Whole), camera);
    }

    /// <summary>
    /// While a Samus-height countdown is running, it steps that countdown and aims at the followed
    /// point itself, then clears the countdown once it runs out. Otherwise it aims at the followed
    /// X at HoverY. A random roll may start a 32-update countdown, which takes effect from the next
    /// call.
    /// </summary>
    private Position16<RoomPixels> SelectBabyMetroidHoverTarget(BabyMetroidEnemyState state,
        Position16<RoomPixels> followed)
    {
        if (state.SamusHeightHover is { } hover)
        {
            if (hover.StepRunsOut())
                state.SamusHeightHover = null;
            return followed;
        }
        if (MotherBrainRandomDefinitions.BabyMetroidHoverRestarts.IsTakenBy(_room.Random.Read()))
            state.SamusHeightHover = BossCountdown.Lasting(32);
        return followed.WithY(BabyMetroidFightDefinitions.HoverY);
    }

    /// <summary>
    /// Runs once per update while latched on Samus. It ends the drain when her health is below 2.
    /// Otherwise it holds her bombs, slows her, caps her fall speed, pins the Baby Metroid above
    /// her with a shake, and takes health.
    /// </summary>
    private void DrainSamusWithBabyMetroid(RoomEnemyPlace place, BabyMetroidEnemyState state,
        SamusState samus, SamusBombProjectileSystem samusBombs)
    {
        if (samus.Health < 2)
        {
            // Ending the drain undoes the per-update settings below: the slowdown is cleared, and
            // ReleaseCountAfterDrain pairs with HoldCountForDrain.
            samus.SlowdownLevel = 0;
            samusBombs.ReleaseCountAfterDrain();
            state.Action = BabyMetroidAction.BeginPostDrainPause;
            state.Velocity = default;
            SetBabyMetroidAnimation(place, state, BabyMetroidSegment.FinishDraining);
            state.PaceMembrane(BabyMetroidMembranePace.Calm);
            samus.MetroidAttachmentShade = SamusMetroidAttachmentShade.Inactive;
            // Samus is let fall, cries stop for good, and the silent track is requested.
            samus.Drained.LetFall(samus);
            state.CryEnabled = false;
            RequestBabyMetroidMusic(MusicRequest.SelectTrack(MusicTrack.SilentSong));
            return;
        }

        // Refreshes the bomb cooldown to 8 frames on every pass.
        samusBombs.SetSharedCooldown(8);
        samusBombs.HoldCountForDrain();

        samus.SlowdownLevel = 2;

        // The X shift is taken from the vertical speed before the cap below is applied.
        UnsignedSixteenSixteen verticalVelocity = samus.Kinematics.VerticalVelocity.Speed;
        int fallOffsetX = DrainingBabyMetroidFallShift.PixelsRightOfShake(verticalVelocity.Whole);
        // When the whole-pixel fall speed reaches the limit, only its whole-pixel part is replaced
        // with DrainFallSpeed.
        if (SamusSpeedMagnitude.WholePixelsReach(verticalVelocity,
                BabyMetroidFightDefinitions.DrainFallSpeedLimit))
        {
            samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity
                .WithSpeed(verticalVelocity.WithWholePixelsOf(
                    BabyMetroidFightDefinitions.DrainFallSpeed));
        }

        place.Position = place.Position.WithWhole(samus.Position.Whole
            + MotherBrainShake.OffsetOn(MotherBrainCadenceDefinitions.BabyMetroidShakeStep,
                place.FrameCounter)
            + new Offset16<RoomPixels>(fallOffsetX, -20));

        // Damage never takes health below 1. At 5 health without Varia, 4 is taken, leaving 1. At
        // 4, damage equals health, so health is set to 1. At 1, the next update ends the drain.
        int damage = samus.EquippedItems.HasAny(SamusEquipmentFlags.VariaSuit) ? 2 : 4;
        samus.Health = damage >= samus.Health ? 1 : samus.Health - damage;
    }

    /// <summary>
    /// Follows Samus plus FollowOffset, with a 2-pixel lock test and divisor 8. It reports true
    /// once the lock builds to 1024 or Samus is left of X 128, which the ReleasedFollow case turns
    /// into BeginExit.
    /// </summary>
    private bool FollowReleasedSamus(RoomEnemyPlace place, BabyMetroidEnemyState state,
        SamusState samus, Position16<RoomPixels> camera)
    {
        UpdateBabyMetroidHorizontalLock(state, place.Position.X.Whole, samus.Position.X.Whole, 2);
        GraduallyAccelerateBabyMetroid(place, state, 8,
            SelectBabyMetroidHoverTarget(state, samus.Position.Whole
                + BabyMetroidFightDefinitions.FollowOffset), camera);
        return state.HorizontalLock.HasBuiltTo(1024) || samus.Position.X.Whole < 128;
    }

    /// <summary>
    /// Feeds the lock with whether the two X values are within the threshold, measured across the
    /// room edge. Callers then test HasBuiltTo.
    /// </summary>
    private static void UpdateBabyMetroidHorizontalLock(BabyMetroidEnemyState state,
        int currentX, int targetX, int threshold)
    {
        state.HorizontalLock.Update(DistanceAcrossRoomEdge.Between(currentX, targetX) < threshold);
    }

    /// <summary>
    /// Each axis's velocity is replaced separately. Only the horizontal step gets the off-screen
    /// reversal kick, and the off-screen check is passed as a callback rather than computed here.
    /// </summary>
    private static void GraduallyAccelerateBabyMetroid(RoomEnemyPlace place,
        BabyMetroidEnemyState state, int divisor, Position16<RoomPixels> target,
        Position16<RoomPixels> camera)
    {
        state.Velocity = state.Velocity.WithX(BabyMetroidGradualAcceleration.AccelerateHorizontally(
            place.Position.X.Whole, target.X, state.Velocity.X, divisor,
            BabyMetroidFlightDefinitions.OffScreenReversalKick,
            () => BabyMetroidIsOffScreen(place, camera)));
        state.Velocity = state.Velocity.WithY(BabyMetroidGradualAcceleration
            .AccelerateVertically(place.Position.Y.Whole, target.Y, state.Velocity.Y, divisor));
    }

    /// <summary>
    /// Reports off screen when either axis lies before the room. It also does so when the point 96
    /// pixels below it falls outside 0 to 415 camera-relative on Y, or the point 16 pixels right of
    /// it falls outside 0 to 287 on X.
    /// </summary>
    private static bool BabyMetroidIsOffScreen(RoomEnemyPlace place, Position16<RoomPixels> camera)
    {
        if (OffRoomPlaces.LiesBeforeRoom(place.Position.Y.Whole))
            return true;
        int screenYAhead = CameraPastRoomEdge.FromCamera(place.Position.Y.Whole + 96, camera.Y);
        if (screenYAhead < 0 || screenYAhead >= 416)
            return true;
        if (OffRoomPlaces.LiesBeforeRoom(place.Position.X.Whole))
            return true;
        int screenXAhead = CameraPastRoomEdge.FromCamera(place.Position.X.Whole + 16, camera.X);
        return screenXAhead < 0 || screenXAhead >= 288;
    }

    /// <summary>
    /// Steps both axes every call, even when one has already arrived. It returns true only when
    /// both reach their targets in this same call. A reaching axis gets zero velocity, so the
    /// caller can snap onto the target.
    /// </summary>
    private static bool AccelerateBabyMetroidExactly(RoomEnemyPlace place,
        BabyMetroidEnemyState state, SignedEightEight acceleration, Position16<RoomPixels> target)
    {
        (bool xReached, SignedEightEight xVelocity) = AccelerateBabyMetroidAxis(
            place.Position.X.Whole, target.X, state.Velocity.X, acceleration);
        state.Velocity = state.Velocity.WithX(xVelocity);
        (bool yReached, SignedEightEight yVelocity) = AccelerateBabyMetroidAxis(
            place.Position.Y.Whole, target.Y, state.Velocity.Y, acceleration);
        state.Velocity = state.Velocity.WithY(yVelocity);
        return xReached && yReached;
    }

    private static BabyMetroidAxisStep AccelerateBabyMetroidAxis(
        int current, int target, SignedEightEight velocity, SignedEightEight acceleration)
    {
        // An axis already at zero distance counts as reached but keeps its velocity untouched.
        int remaining = DistanceAcrossRoomEdge.Apart(current, target);
        if (remaining == 0)
            return new BabyMetroidAxisStep(true, velocity);

        // A positive distance pushes the velocity down by the acceleration, floored at minus
        // LatchMaximumSpeed. A negative distance pushes it up, capped at plus LatchMaximumSpeed.
        SignedEightEight next = remaining >= 0
            ? SignedEightEight.Max(-BabyMetroidFlightDefinitions.LatchMaximumSpeed,
                velocity - acceleration)
            : SignedEightEight.Min(BabyMetroidFlightDefinitions.LatchMaximumSpeed,
                velocity + acceleration);
        // The step counts as reaching when moving by next's whole pixels brings the distance to
        // zero or past it. An overshoot is then replaced by a stop and a snap.
        int remainingAfter = DistanceAcrossRoomEdge.Apart(current + next.WholePixels,
            target);
        bool reachesTarget = remaining >= 0 ? remainingAfter <= 0 : remainingAfter >= 0;
        return new BabyMetroidAxisStep(reachesTarget, reachesTarget ? default : next);
    }

    /// <summary>
    /// Overlap means that on each axis the distance across the room edge is at most the sum of both
    /// radii. With X radii of 8 and 12, a distance of 20 overlaps and 21 does not.
    /// </summary>
    private static bool BabyMetroidActorsOverlap(RoomEnemyPlace left, RoomEnemyPlace right)
    {
        return DistanceAcrossRoomEdge.Between(right.Position.X.Whole, left.Position.X.Whole)
                < left.Radius.X + right.Radius.X + 1
            && DistanceAcrossRoomEdge.Between(right.Position.Y.Whole, left.Position.Y.Whole)
                < left.Radius.Y + right.Radius.Y + 1;
    }

    /// <summary>
    /// The same test, against a rectangle given by its center and radius instead of a second enemy.
    /// </summary>
    private static bool BabyMetroidOverlapsRectangle(RoomEnemyPlace place,
        Position16<RoomPixels> center, Extent16<RoomPixels> radius)
    {
        return DistanceAcrossRoomEdge.Between(center.X, place.Position.X.Whole)
                < place.Radius.X + radius.X + 1
            && DistanceAcrossRoomEdge.Between(center.Y, place.Position.Y.Whole)
                < place.Radius.Y + radius.Y + 1;
    }

    /// <summary>
    /// Touches count only while ReactsToSamus is set. Any counted touch first ends a release
    /// follow. A spin-jumping Samus at X 512 or more pushes the Baby Metroid. Otherwise a touch
    /// while chasing tries to latch, and a touch while hovering starts the chase.
    /// </summary>
    private static void ResolveBabyMetroidTouch(RoomEnemyPlace place,
        BabyMetroidEnemyState state, SamusState samus)
    {
        if (!state.ReactsToSamus)
            return;

        BreakReleasedBabyMetroidFollow(state);

        // The whole spin-jump movement type is the shield case.
        if (SamusPoseMetadata.ReadMovementType(samus) is SamusMovementType.SpinJumping
            && samus.Position.X.Whole >= 512)
        {
            RotationAngle toBaby = SamusGrappleMovement.CalculateAngleFromXY(new Offset16<RoomPixels>(
                DistanceAcrossRoomEdge.Apart(samus.Position.X.Whole, place.Position.X.Whole),
                DistanceAcrossRoomEdge.Apart(samus.Position.Y.Whole, place.Position.Y.Whole)));
            // The negated angle gives the push direction. X takes the sine of that angle and Y the
            // sine a quarter turn on, added to the current velocity.
            RotationAngle towardSamus = RotationAngle.Zero - toBaby;
            state.Velocity += new PixelVelocity<RoomPixels>(
                EnemyMath.SineSpeed(BabyMetroidFlightDefinitions.ContactPushSpeed,
                    towardSamus.ToTrigonometryAngle()),
                EnemyMath.SineSpeed(BabyMetroidFlightDefinitions.ContactPushSpeed,
                    (towardSamus + RotationAngle.QuarterTurn).ToTrigonometryAngle()));
        }
        else if (state.Action == BabyMetroidAction.ChaseSamus
            && AccelerateBabyMetroidExactly(place, state, BabyMetroidFlightDefinitions.LatchAcceleration,
                samus.Position.Whole + BabyMetroidFightDefinitions.LatchOffset))
        {
            SetBabyMetroidAnimation(place, state, BabyMetroidSegment.LatchedOn);
            state.PaceMembrane(BabyMetroidMembranePace.Feeding);
            state.ReactsToSamus = false;
            state.Velocity = default;
            state.Action = BabyMetroidAction.BeginDrainingSamus;
        }
        else if (state.Action == BabyMetroidAction.HoverNearSamus)
            state.Action = BabyMetroidAction.ChaseSamus;
    }

    /// <summary>
    /// Counts only while ReactsToSamus is set, and first ends a release follow. The recoil speed is
    /// RecoilPerDamage times the damage, capped at RecoilLimit. It is added as velocity pointing
    /// away from the projectile's position.
    /// </summary>
    internal static void ResolveBabyMetroidShot(RoomEnemyPlace place, BabyMetroidEnemyState state,
        int collisionDamage, SamusProjectile recoilOrigin)
    {
        if (!state.ReactsToSamus)
            return;
        BreakReleasedBabyMetroidFollow(state);
        RotationAngle towardProjectile = SamusGrappleMovement.CalculateAngleFromXY(new Offset16<RoomPixels>(
            DistanceAcrossRoomEdge.Apart(recoilOrigin.Position.X.Whole, place.Position.X.Whole),
            DistanceAcrossRoomEdge.Apart(recoilOrigin.Position.Y.Whole, place.Position.Y.Whole)));
        RotationAngle awayFromProjectile = RotationAngle.Zero - towardProjectile;
        SignedEightEight recoilSpeed = SignedEightEight.Min(
            BabyMetroidFightDefinitions.RecoilPerDamage.Times(collisionDamage),
            BabyMetroidFightDefinitions.RecoilLimit);
        state.Velocity += new PixelVelocity<RoomPixels>(
            EnemyMath.SineSpeed(recoilSpeed, awayFromProjectile.ToTrigonometryAngle()),
            EnemyMath.SineSpeed(recoilSpeed,
                (awayFromProjectile + RotationAngle.QuarterTurn).ToTrigonometryAngle()));
    }

    /// <summary>
    /// Any counted touch or hit during the release follow starts the exit.
    /// </summary>
    private static void BreakReleasedBabyMetroidFollow(BabyMetroidEnemyState state)
    {
        if (state.Action == BabyMetroidAction.ReleasedFollow)
            state.Action = BabyMetroidAction.BeginExit;
    }

    /// <summary>
    /// Stores the frame and recopies the place's shading only when the membrane steps to a new
    /// frame. Each step's callback counts a cry, and its argument is ignored.
    /// </summary>
    internal void StepBabyMetroidMembranePulse(RoomEnemyPlace place, BabyMetroidEnemyState state)
    {
        if (state.Membrane.StepToNewFrame(_ => CountBabyMetroidCry(state)) is not
            { } shownFrame)
            return;
        state.MembraneShown = shownFrame;
        place.Shading = state.Shading;
    }

    /// <summary>
    /// Counts only while cries are enabled. Each time CryWait runs out, it is reset to 4, and the
    /// quick cry plays at feeding pace, the ordinary cry otherwise.
    /// </summary>
    private void CountBabyMetroidCry(BabyMetroidEnemyState state)
    {
        if (!state.CryEnabled || !state.CryWait.StepRunsOut())
            return;
        state.CryWait.LastFor(4);
        RequestBabyMetroidSound(state.MembranePace == BabyMetroidMembranePace.Feeding
            ? BabyMetroidSoundDefinitions.QuickDrainCry
            : BabyMetroidSoundDefinitions.DrainCry);
    }

    /// <summary>
    /// Restarting the clock makes the new segment begin with its first frame's full timing.
    /// </summary>
    private static void SetBabyMetroidAnimation(RoomEnemyPlace place,
        BabyMetroidEnemyState babyMetroidEnemyState, BabyMetroidSegment segment)
    {
        babyMetroidEnemyState.Playback = BabyMetroidAnimations.Starting(segment);
        place.AnimationClock.Restart();
    }

    /// <summary>
    /// Finds the victim through BabyMetroidVictim.Of over the places in update order, and throws
    /// when that place is free.
    /// </summary>
    internal RoomEnemyPlace RequireBabyMetroidVictim(RoomEnemyPlace place)
    {
        RoomEnemyPlace victim = BabyMetroidVictim.Of(_places.InUpdateOrder, place);
        return victim.IsFree
            ? throw new InvalidDataException("The Baby Metroid's victim, the enemy placed after it, is missing.")
            : victim;
    }

    /// <summary>
    /// Throws unless the victim's entity is a DeadSidehopperEntity.
    /// </summary>
    private DeadSidehopperEntity RequireBabyMetroidVictimCorpse(RoomEnemyPlace place) =>
        (RequireBabyMetroidVictim(place).Entity as DeadSidehopperEntity)
            ?? throw new InvalidDataException("The Baby Metroid's victim, the enemy placed after it, is no dead Sidehopper.");

    /// <summary>
    /// A bomb recoils like a shot, using the placed bomb's damage and a recoil origin taken from
    /// the ordinary shots.
    /// </summary>
    internal static void ReactToBabyMetroidBomb(EnemyBombContext context, BabyMetroidEnemyState babyMetroidEnemyState) => ResolveBabyMetroidShot(context.Enemy, babyMetroidEnemyState, context.PlacedBomb.Damage,
        MetroidRecoilOrigin.Of(context.OrdinaryProjectiles.Shots));

    internal static void ReactToBabyMetroidTouch(EnemyTouchContext context,
        BabyMetroidEnemyState babyMetroidEnemyState) =>
        ResolveBabyMetroidTouch(context.Place, babyMetroidEnemyState, context.Samus);

    /// <summary>
    /// Unpacks the AI frame into the main update's arguments.
    /// </summary>
    internal void RunBabyMetroidMainAi(RoomEnemyPlace place,
        BabyMetroidEnemyState babyMetroidEnemyState, IEnemyAiFrame frame) => RunBabyMetroidMain(place, babyMetroidEnemyState, frame.Samus, frame.Camera, frame.SamusBombs);

    /// <summary>
    /// Plays animation only when the clock expires. The playback is copied into a local so it can
    /// be passed by ref, then written back.
    /// </summary>
    internal void AdvanceBabyMetroidAnimation(RoomEnemyPlace place,
        BabyMetroidEnemyState state)
    {
        if (!place.AnimationClock.Expire())
            return;

        AnimationPlayback<BabyMetroidSegment> playback = state.Playback;
        EnemyAnimationPlayback.Play(place, BabyMetroidAnimations.Segments, ref playback,
            BabyMetroidVisualDefinitions.ShownFrames.Of, ApplyBabyMetroidCue);
        state.Playback = playback;
    }

    /// <summary>
    /// For MaybeRemorseCry, a lower-half random roll restarts the remorse segment from its start
    /// with no cry. Otherwise the cry plays and playback continues. Any other cue throws.
    /// </summary>
    private AnimationContinuation<BabyMetroidSegment>? ApplyBabyMetroidCue(BabyMetroidCue cue)
    {
        switch (cue)
        {
            case BabyMetroidCue.MaybeRemorseCry:
                if (BossRandomRolls.InLowerHalf(_room.Random.Read()))
                    return new AnimationContinuation<BabyMetroidSegment>(
                        BabyMetroidAnimations.StartingAt[BabyMetroidSegment.Remorse],
                        AnimationPlace.StartOfAnimation);
                RequestBabyMetroidSound(BabyMetroidSoundDefinitions.RemorseCry);
                return null;
            default:
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// The given stage is used as the reaction before the Super Missile quake.
    /// </summary>
    internal static EnemyShotReaction BabyMetroidShotReaction(EnemyShotStage recoils) =>
        new EnemyShotReaction { BeforeSuperMissileQuake = recoils };
}
