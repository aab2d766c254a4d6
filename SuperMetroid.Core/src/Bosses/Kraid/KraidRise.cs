/*
 * Takes Kraid's body from room entry through its rise and growth stages into the fighting phases.
 * InitializeKraidBody either builds the already-beaten room or sets up the first rising stage.
 * After that, RunKraidRisePhase and RunKraidGrowthPhase each advance the current stage run by at
 * most one phase per call. State is shared through KraidEnemyState: BodyState.Run, its waits,
 * EjectionLimitY and the parts. Scrolls, quake, projectiles, sounds and room-change events go out
 * through the services copied in the constructor. Rising ends by installing first-phase fighting,
 * and growth ends in FinishKraidGrowth, which arms second-phase thinking, the lints, the nails and
 * the walk.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Kraid's body setup, rise and growth stages.</summary>
internal sealed partial class KraidRise
{
    private readonly EnemyPassEvents _passEvents;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyPresentation _presentation;
    private readonly RoomCameraDistance _cameraDistance;
    private readonly KraidEncounterAccess _access;
    private readonly KraidBackground _background;
    private readonly KraidHead _head;
    private readonly EnemyPlaces _places;
    private readonly KraidBodyLayer _bodyLayer;

    /// <summary>
    /// Copies every service out of the dependencies bundle once; later calls only read these
    /// fields.
    /// </summary>
    internal KraidRise(KraidRiseDependencies dependencies)
    {
        _passEvents = dependencies.PassEvents;
        _room = dependencies.Room;
        _projectiles = dependencies.Projectiles;
        _earthquake = dependencies.Earthquake;
        _presentation = dependencies.Presentation;
        _cameraDistance = dependencies.CameraDistance;
        _access = dependencies.Access;
        _background = dependencies.Background;
        _head = dependencies.Head;
        _places = dependencies.Places;
        _bodyLayer = dependencies.BodyLayer;
    }

    /// <summary>Sets up Kraid's body, or the defeated room when Kraid is already beaten.</summary>
    internal KraidEnemyState InitializeKraidBody(RoomEnemyPlace body)
    {
        var state = new KraidEnemyState(new KraidParts(_places, body));
        // The body layer and both shadings are attached before the defeated check, so the
        // beaten-room path and the live path both have them.
        _bodyLayer.Show(state);
        _presentation.AttachBossBody(_bodyLayer);
        _presentation.BossShadings.Show(BossShadingLayer.KraidBackdrop, _access.Backdrop);
        _presentation.BossShadings.Show(BossShadingLayer.Kraid, state.Colours);
        // A defeated area boss takes the early-return path, which skips the camera, scrolls,
        // ejection limit, health record and quake set below.
        if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaBoss))
        {
            _access.Backdrop.ShowKraidColours();
            state.HideBody();
            ShowKraidRoomBackdrop();
            // Each defeated-room spawn becomes its own room-change event, published in list order.
            foreach (var spawn in KraidObjectDefinitions.DefeatedRoom)
                _passEvents.Publish(new KraidRoomChange(spawn));
            // Parks the run in the sunk stage at its hide-body step instead of a rising stage.
            state.BodyState.Run = new KraidStageRun.Sunk(KraidSunkPhase.HideBody);
            return state;
        }
        _cameraDistance.Request(CameraDistanceMode.BossTracking);
        ApplyKraidScrolls(KraidScrollLayout.Initial);
        state.EjectionLimitY = KraidArenaDefinitions.FirstPhaseEjectionLimitY;
        // Records the body's health as set up for the room at this moment.
        state.InitialHealth = body.Health;
        state.InitializeBodyLayer();
        body.Position = body.Position.WithWhole(KraidArenaDefinitions.RiseStart);
        // The body stops reacting to Samus while it rises; the arm's flag of the same kind is only
        // cleared at the bring-in-front growth step.
        body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
        // The restrict phase counts PhaseWait down, so these two lines must stay together to give
        // the rise its opening delay.
        state.BodyState.Run = new KraidStageRun.Rising(KraidRisePhase.RestrictSamusToFirstScreen);
        state.BodyState.PhaseWait.LastFor(KraidArenaDefinitions.RiseWaitUpdates);
        state.HoldHeadUntilRise();
        state.Colours.ShowBandEyes(_head.BandEyes(KraidHead.InitialBand(body, state)));
        _earthquake.ChangeShake(KraidRiseDefinitions.RiseShake);
        return state;
    }

    /// <summary>The Kraid room's initial or grown locked-screen and scroll configuration.</summary>
    private void ApplyKraidScrolls(KraidScrollLayout layout)
    {
        // Only Grown selects the grown list; any other layout value writes the initial scrolls,
        // one screen state at a time in list order.
        foreach (var write in layout == KraidScrollLayout.Grown
            ? KraidCameraDefinitions.GrownScrolls
            : KraidCameraDefinitions.InitialScrolls)
            _room.Services.RoomScroll.Write(write.Screen, write.State);
    }

    /// <summary>Shows the Kraid room's backdrop.</summary>
    internal void ShowKraidRoomBackdrop() => _presentation.Appearance.ShowKraidBackdrop();

    /// <summary>Brings Kraid's body in front.</summary>
    private static void BringKraidBodyInFront(KraidEnemyState state) => state.BringBodyInFront();

    /// <summary>The setup of Kraid's grown second-phase thinking interval.</summary>
    private void SetupKraidSecondPhaseThinking(
        RoomEnemyPlace body,
        KraidEnemyState state,
        KraidRisenHead head)
    {
        // The new fighting run carries the same risen head that growth was holding.
        state.BodyState.Run = new KraidStageRun.Fighting(KraidFightPhase.SecondPhaseThinking, head);
        state.Parts.PlaceLintsAtBodyHeights(body);
        // The second-phase thinking wait takes its length from the head's choice, which is made at
        // this point.
        state.ThinkingWait.LastFor(_head.ChooseKraidThinkingUpdates());
    }

    /// <summary>The Kraid body's growth stages.</summary>
    internal void RunKraidGrowthPhase(
        RoomEnemyPlace body,
        KraidEnemyState state,
        KraidStageRun.Growing growth)
    {
        // Each case sets the next phase itself, so one call advances growth by at most one step.
        switch (growth.Phase)
        {
            case KraidGrowthPhase.ReleaseCamera:
                ApplyKraidScrolls(KraidScrollLayout.Grown);
                growth.Phase = KraidGrowthPhase.BreakCeilingPlatforms;
                // The grown ejection limit replaces the first-phase value set in
                // InitializeKraidBody.
                state.EjectionLimitY = KraidArenaDefinitions.GrownEjectionLimitY;
                break;
            case KraidGrowthPhase.BreakCeilingPlatforms:
                // Rocks in this step are timed on the body's frame counter, not on a wait.
                if (KraidCadenceDefinitions.CeilingBreakRock.IsDue(body.FrameCounter))
                    RequestKraidRisingRock(body);
                // Sways one pixel per call, left in the second half of the sway cadence at the
                // current Y and right otherwise, the reverse of the rise stage's sway.
                body.Position = body.Position.WithWholeX(body.Position.X.Whole
                    + TowardDirection.Toward(
                        1,
                        (KraidCadenceDefinitions.RiseSwayPhase.IsInSecondHalfAt(body.Position.Y.Whole)
                            ? HorizontalDirection.Left
                            : HorizontalDirection.Right)));
                body.Position = body.Position.WithWholeY(body.Position.Y.Whole - 1);
                // A ceiling rock falls only when Y lands on a rock row and one is still queued;
                // the queue is a chain, so once Following is null no more rocks spawn.
                if (KraidCadenceDefinitions.CeilingRockRow.IsDue(body.Position.Y.Whole)
                    && state.BodyState.NextCeilingRock is { } rock)
                {
                    _background.SpawnKraidCeilingRock(rock.Entry.X);
                    _passEvents.Publish(new KraidRoomChange(rock.Entry.Crumble));
                    state.BodyState.NextCeilingRock = rock.Following;
                }
                // Y drops by one per call before this test, so a body at 296 moves to 295 and
                // passes to the next phase on that same call.
                if (body.Position.Y.Whole < 296)
                    growth.Phase = KraidGrowthPhase.BringBodyInFront;
                break;
            case KraidGrowthPhase.BringBodyInFront:
                BringKraidBodyInFront(state);
                // From here the arm can touch Samus again.
                state.Parts.Arm.Contact = state.Parts.Arm.Contact.Without(EnemyContact.IgnoresSamus);
                growth.Phase = KraidGrowthPhase.SettleParts;
                state.ShowBody();
                break;
            case KraidGrowthPhase.SettleParts:
                growth.Phase = KraidGrowthPhase.ShowRoomBackdrop;
                state.FootState.StartAnimation(KraidPartSegment.FootNeutral);
                foreach (var lint in state.Lints)
                    lint.ShowPose(KraidPartSegment.LintPostGrowth);
                break;
            case KraidGrowthPhase.ShowRoomBackdrop:
                growth.Phase = KraidGrowthPhase.FadeInRoomBackground;
                // The fade counter is reset before the backdrop appears, so the fade in the next
                // phase begins counting from its start.
                _presentation.FadeStepCount.Reset();
                ShowKraidRoomBackdrop();
                break;
            case KraidGrowthPhase.FadeInRoomBackground:
                // The fade reports false while still fading, which keeps growth in this phase
                // until it settles.
                if (!_background.AdvanceKraidRoomBackgroundFade(
                    KraidBackdropSettledColours.KraidColours)) break;
                FinishKraidGrowth(body, state, growth.Head);
                break;
            default:
                // An unknown phase value is an error rather than a silent no-op.
                throw new InvalidOperationException($"Undefined {nameof(KraidGrowthPhase)} {growth.Phase}.");
        }
    }

    /// <summary>The grown second-phase settings the background fade's settled result installs.</summary>
    internal void FinishKraidGrowth(
        RoomEnemyPlace body,
        KraidEnemyState state,
        KraidRisenHead head)
    {
        // Thinking is set up first, so the run is already Fighting before the lints, nails and
        // foot are rearmed.
        SetupKraidSecondPhaseThinking(body, state, head);
        // Every lint part gets its own initial delay, the align phase and a travel reset to zero.
        foreach (var part in Enum.GetValues<KraidLintPart>())
        {
            var lint = state.Lint(part);
            lint.PhaseWait.LastFor(KraidLints.InitialDelay(part));
            lint.Phase = KraidLintPhase.AlignToKraidBeforeProducing;
            lint.LintTravel = 0;
        }
        // Nails launch 64 updates apart: the first waits 64, the second 128, the third 192, and so
        // on.
        var nailDelay = 64;
        foreach (var nail in state.Nails)
        {
            nail.Phase = KraidNailPhase.WaitBeforeLaunch;
            nail.PhaseWait.LastFor(nailDelay);
            nailDelay += 64;
        }
        head.Select(KraidHeadSegment.Roar);
        // The walk target and the backward-walking foot animation begin the second-phase walk to
        // its start point.
        state.WalkTargetX = 288;
        state.FootState.Phase = KraidFootPhase.SecondPhaseWalkToStart;
        state.FootState.StartAnimation(KraidPartSegment.FootWalkingBackward);
    }

    /// <summary>Spawns a rising rock near Kraid's body.</summary>
    internal void RequestKraidRisingRock(RoomEnemyPlace body)
    {
        // One random number feeds every roll below: the pose direction, offset, side and
        // horizontal speed.
        var rockRandom = _access.ReadKraidRandomNumber();
        var rock = _projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.KraidRisingRock,
                _background.Rocks,
                SpriteGraphics.SharedIn(KraidColours.RocksShading),
                new KraidRockAnimation(_background.Rocks,
                    KraidRandomDefinitions.RisingRockFliesRight.IsTakenBy(rockRandom)
                        ? KraidRockSegment.RisingRightPose
                        : KraidRockSegment.SharedPose));
        // With no free projectile slot the call returns here, so no rock is placed and no spit
        // sound is requested.
        if (rock is null) return;
        var direction = KraidRandomDefinitions.RisingRockOffset.Of(rockRandom);
        // A left start negates the offset and adds one extra pixel, e.g. an offset of 10 gives -11
        // on the left and +10 on the right.
        if (!KraidRandomDefinitions.RisingRockStartsOnRight.IsTakenBy(rockRandom))
            direction = -(direction + KraidRandomDefinitions.RisingRockLeftExtraPixels);
        // The X is taken from the body's whole X, while the start height is always the fixed
        // rising-rock Y.
        rock.Position = FixedPosition<RoomPixels>.FromWhole(new Position16<RoomPixels>(
            body.Position.X.Whole + direction,
            KraidArenaDefinitions.RisingRockY));
        // Only the horizontal speed is random; the rise speed is the same for every rising rock.
        rock.Velocity = new PixelVelocity<RoomPixels>(
            KraidRandomDefinitions.RisingRockXSpeed.Of(rockRandom),
            KraidRockLaunchDefinitions.RisingRockRise);
        // The spit sound plays only for a rock that was actually placed.
        _access.RequestKraidSound(KraidSoundDefinitions.RockSpit);
    }

    /// <summary>The Kraid body's rising stages.</summary>
    internal void RunKraidRisePhase(
        RoomEnemyPlace body,
        KraidEnemyState state,
        KraidStageRun.Rising rising,
        SamusState samus)
    {
        // Each rising phase clamps Samus first, so she stays on the first screen for the whole
        // rise.
        switch (rising.Phase)
        {
            case KraidRisePhase.RestrictSamusToFirstScreen:
                RestrictSamusToKraidFirstScreen(samus);
                // This wait was set in InitializeKraidBody; the phase changes on the step it runs
                // out.
                if (state.BodyState.PhaseWait.StepRunsOut())
                    rising.Phase = KraidRisePhase.ShowBody;
                break;
            case KraidRisePhase.ShowBody:
                RestrictSamusToKraidFirstScreen(samus);
                rising.Phase = KraidRisePhase.StartQuakeAndMusic;
                state.ShowBody();
                break;
            case KraidRisePhase.StartQuakeAndMusic:
                RestrictSamusToKraidFirstScreen(samus);
                rising.Phase = KraidRisePhase.SlowRocks;
                state.BodyState.RisingRocksWait.LastFor(KraidArenaDefinitions.RiseSlowRocksUpdates);
                // The quake's remaining frames later time the raise-body rocks, so its length and
                // that cadence go together.
                _earthquake.RunFor(496);
                _access.RequestKraidMusic(
                    MusicRequest.SelectTrack(MusicTrack.KraidAndPhantoonBattle));
                break;
            case KraidRisePhase.SlowRocks:
                RestrictSamusToKraidFirstScreen(samus);
                // On the step the slow wait runs out, the phase switches with no rock; rocks
                // otherwise come when the cadence matches the remaining updates.
                if (state.BodyState.RisingRocksWait.StepRunsOut())
                {
                    rising.Phase = KraidRisePhase.FastRocks;
                    state.BodyState.RisingRocksWait.LastFor(KraidArenaDefinitions.RiseFastRocksUpdates);
                }
                else if (KraidCadenceDefinitions.FirstRiseRock.IsDue(
                    state.BodyState.RisingRocksWait.UpdatesLeft))
                    RequestKraidRisingRock(body);
                break;
            case KraidRisePhase.FastRocks:
                RestrictSamusToKraidFirstScreen(samus);
                // The fast stage works the same way, with a denser cadence and no rock on its
                // final step.
                if (state.BodyState.RisingRocksWait.StepRunsOut())
                    rising.Phase = KraidRisePhase.RaiseBody;
                else if (KraidCadenceDefinitions.FasterRiseRock.IsDue(
                    state.BodyState.RisingRocksWait.UpdatesLeft))
                    RequestKraidRisingRock(body);
                break;
            case KraidRisePhase.RaiseBody:
                RestrictSamusToKraidFirstScreen(samus);
                // Rocks here follow the quake's countdown, from either of two cadence slots.
                if (KraidCadenceDefinitions.RaisedBodyFirstRockOfEight.IsDue(_earthquake.RemainingFrames)
                    || KraidCadenceDefinitions.RaisedBodySecondRockOfEight.IsDue(_earthquake.RemainingFrames))
                    RequestKraidRisingRock(body);
                // Sways one pixel against the growth stage's direction for the same sway half.
                body.Position = body.Position.WithWholeX(body.Position.X.Whole
                    + TowardDirection.Toward(
                        1,
                        (KraidCadenceDefinitions.RiseSwayPhase.IsInSecondHalfAt(body.Position.Y.Whole)
                            ? HorizontalDirection.Right
                            : HorizontalDirection.Left)));
                body.Position = body.Position.AdvanceY(KraidArenaDefinitions.RisingBodyLift);
                // Once Y is below 457, X snaps to 176 and first-phase fighting begins with a
                // roaring head, a 300-update foot wait and the normal arm animation.
                if (body.Position.Y.Whole < 457)
                {
                    body.Position = body.Position.WithWholeX(176);
                    var firstPhase = new KraidStageRun.Fighting(
                        KraidFightPhase.FirstPhaseThinking, KraidRisenHead.SelectingRoar());
                    state.BodyState.Run = firstPhase;
                    _head.SetupKraidFirstPhaseThinking(body, state, firstPhase);
                    state.FootState.Phase = KraidFootPhase.FirstPhaseThinking;
                    state.FootState.PhaseWait.LastFor(300);
                    state.ArmState.StartAnimation(KraidPartSegment.ArmNormal);
                }
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(KraidRisePhase)} {rising.Phase}.");
        }
    }

    /// <summary>Keeps Samus on the room's first screen while the body is still rising.</summary>
    private static void RestrictSamusToKraidFirstScreen(SamusState samus)
    {
        // At X 256 or more, Samus is pinned to 256 and her previous X is written the same, e.g.
        // 270 becomes 256, while 255 is left alone.
        if (samus.Position.X.Whole >= 256)
        {
            samus.Position = samus.Position.WithWholeX(256);
            samus.WritePreviousXPosition(256);
        }
    }
}
