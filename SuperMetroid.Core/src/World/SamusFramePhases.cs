/*
 * Runs Samus's per-frame control in stages that share one SamusControlFrame. RunInputPhase chooses
 * a prospective pose from the controller and, when movement is enabled, handles HUD selection,
 * x-ray start, bombs, the grapple beam and shots. RunPostEnemyUpdateResample re-derives the
 * movement mode. RunMovementPhase hands movement to one owner picked by priority, then resolves
 * pose transitions and animates. Each step samples into or records results on the frame.
 * Prospective poses and colours live on SamusFrameState, so later steps see what earlier ones
 * chose. RunInputPhase samples MovementEnabled, which the other two phases gate on, so it must run
 * first in a frame.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Elevator;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Hud;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>
/// Owns the Samus-frame seams inlined from <see cref="GameplayWorld.Tick"/>. Each method preserves
/// the references literally in the player group (SAMUS HUD selection / ability selection block).
/// </summary>
internal sealed partial class SamusFramePhases : IStateGraphNode
{
    /// <summary>
    /// Source of the attract-demo flag. The flag turns the movement mode into TitleDemo and makes
    /// the pose lookup use raw new presses instead of auto-jump-adjusted ones.
    /// </summary>
    private readonly IAttractSamusInput _attractDemo;
    private readonly GameplayActionInput _playerActions;
    private readonly GameplayTimeFreeze _freeze;
    private readonly GameTimeState _gameTime;
    private readonly FrameClock _clock;
    private readonly ActiveAssists _assists;
    /// <summary>
    /// Shared per-Samus state that several steps read and clear: prospective poses, colours, the
    /// grounded-movement flag and the movement type remembered for x-ray admission.
    /// </summary>
    private readonly SamusFrameState _player;
    private readonly SharedGameState _system;
    private readonly SuperMetroid.Core.Rooms.Doors.DoorPassage _doorPassage;
    /// <summary>
    /// Built in the constructor from a subset of the dependencies, so it works on the same action
    /// input, freeze, clock and player state instances as this group.
    /// </summary>
    private readonly SamusPoseTransitionPhase _transitions;

    /// <summary>Creates the group with the live peer graph state and transition phase.</summary>
    internal SamusFramePhases(SamusFramePhasesDependencies dependencies)
    {
        _attractDemo = dependencies.AttractDemo;
        _playerActions = dependencies.PlayerActions;
        _freeze = dependencies.Freeze;
        _gameTime = dependencies.GameTime;
        _clock = dependencies.Clock;
        _assists = dependencies.Assists;
        _player = dependencies.Player;
        _system = dependencies.System;
        _doorPassage = dependencies.DoorPassage;
        // The transition phase gets the same dependency instances as this group, not copies of
        // their state, so both see one another's writes to the player state.
        _transitions = new SamusPoseTransitionPhase(new SamusPoseTransitionPhaseDependencies
        {
            PlayerActions = dependencies.PlayerActions,
            Freeze = dependencies.Freeze,
            Clock = dependencies.Clock,
            Options = dependencies.Options,
            Player = dependencies.Player,
        });
    }

    /// <summary>
    /// Shades the beam palette for the given equipped beam flags by delegating to the projectile
    /// system.
    /// </summary>
    internal void ShowEquippedBeamColours(SamusBeamFlags equippedBeams)
    {
        SamusProjectileSystem.ShowBeamShade(_player.Colours, equippedBeams);
    }

    /// <summary>
    /// Advances the grapple beam according to its current phase and records the step's result on
    /// the frame. Returns true only when that recorded result claims Samus's movement. Suit pickup
    /// and fatal modes skip stepping, but the colour refresh and liquid-physics flag below still
    /// run.
    /// </summary>
    private bool RunGrappleBeamStep(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        var ownsMovement = false;

        switch (frame.Mode.Movement)
        {
            // No grapple stepping while a suit pickup or death owns Samus.
            case SamusMovementMode.SuitPickup:
            case SamusMovementMode.Fatal:
                break;
            default:
                // Each grapple phase has its own stepping routine; only one branch runs per frame.
                if (samus.Grapple.Phase == GrapplePhase.Firing)
                {
                    frame.Record(SamusGrappleMovement.StepFiring(
                        room.SamusTerrain,
                        samus,
                        _playerActions.Current,
                        room.Enemies.GrappleTargets.ResolveGrappleEndpoint));
                    // Null-conditional comparison, so a missing result counts as not owning
                    // movement.
                    ownsMovement = frame.GrappleMovement?.OwnsMovement == true;
                }
                else if (samus.Grapple.Phase is GrapplePhase.CancelPending
                         or GrapplePhase.CancelPendingFromConnectedPose)
                {
                    // Both cancel-pending phases finish through the same cancellation routine,
                    // which uses level data rather than the terrain view.
                    frame.Record(SamusGrappleMovement.CompleteFiringCancellation(
                        room.LevelData,
                        samus));
                    ownsMovement = frame.GrappleMovement?.OwnsMovement == true;
                }
                else if (samus.Grapple.Phase is GrapplePhase.Connected
                         or GrapplePhase.Swinging
                         or GrapplePhase.ReleaseTail
                         or GrapplePhase.ReleaseTailFromSwingSolidAbove
                         or GrapplePhase.ReleaseTailFromSwingSolidBlocked
                         or GrapplePhase.ReleasedFalling
                         or GrapplePhase.ReleasedJump)
                {
                    // Attached and released phases step with both held and newly pressed actions,
                    // so swinging and release can react to fresh presses.
                    frame.Record(SamusGrappleMovement.Step(
                        room.SamusTerrain,
                        samus,
                        _playerActions.Current,
                        _playerActions.NewlyPressed,
                        room.Enemies.GrappleTargets.ResolveGrappleEndpoint));
                    ownsMovement = frame.GrappleMovement?.OwnsMovement == true;
                }
                else if (!_freeze.TimeIsFrozen
                    && SamusGrappleHudInput.IsSelectedAndAdmitted(samus, room.Projectiles.PostureAdmission)
                    && ((_playerActions.NewlyPressed | samus.InputSnapshot.PressesSeenLastUpdate)
                        & GameplayAction.Grapple) != 0)
                {
                    // BeginFiring sets the phase itself. The synthetic result below reports Fired
                    // only if that phase became Firing, and it never claims movement, so
                    // ownsMovement stays false on the frame the beam starts.
                    SamusGrappleMovement.BeginFiring(samus, _playerActions.Current);
                    frame.Record(new GrappleMovementResult(
                        samus.Grapple.Phase,
                        samus.Grapple.Phase == GrapplePhase.Firing,
                        false,
                        false,
                        null,
                        null,
                        null,
                        null));
                }

                break;
        }

        // Colours follow the recorded result. A fired beam shows grapple shades, an idle grapple
        // restores the shade of the equipped beam combination, and any other phase, or no result
        // at all, leaves the palette untouched.
        if (frame.GrappleMovement?.Fired == true)
        {
            ShowGrappleShades();
        }
        else if (frame.GrappleMovement?.Phase is GrapplePhase.None)
        {
            _player.Colours.ShowBeams(SamusShades.Beam(SamusBeamCombinations.Of(samus.EquippedBeams)));
        }

        // Refreshed every frame after any grapple step, whichever branch ran.
        SamusGrappleMovement.RefreshLiquidPhysicsFlag(samus);
        return ownsMovement;
    }

    /// <summary>
    /// Shows the ice beam-combination shade together with the firing flare. Grapple firing and
    /// other callers use this for the grapple look.
    /// </summary>
    internal void ShowGrappleShades()
    {
        _player.Colours.ShowBeams(SamusShades.Beam(SamusBeamCombination.Ice));
        _player.Colours.ShowGrappleFlare(SamusShades.GrappleFiringFlare);
    }

    /// <summary>
    /// Attempts x-ray admission. It passes the remembered previous movement type and the bomb
    /// system's power-bomb, cooldown and bomb-count state. On success, activationPose carries the
    /// pose to record.
    /// </summary>
    private bool TryBeginXrayFromSelectedHudItem(
        SuperMetroidGameState gameState,
        SamusState samus,
        SamusBombProjectileSystem bombProjectiles,
        out SamusPoseId? activationPose)
    {
        return samus.Xray.TryBegin(
            samus,
            _player.PreviousMovementTypeForXray,
            new XrayBeginConditions
            {
                GameState = gameState,
                PowerBombExplosionActive = bombProjectiles.PowerBombExplosion.IsActive,
                ProjectileCooldownTimer = bombProjectiles.CooldownTimer,
                BombCounter = bombProjectiles.BombCounter,
            },
            out activationPose);
    }

    /// <summary>
    /// Runs movement for the type read from Samus's state, not from her pose. Special movement
    /// types are skipped entirely.
    /// </summary>
    private void StepUninitializedPoseMovement(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        var movement = SamusPoseMetadata.ReadMovementType(samus);

        if (movement != SamusMovementType.Special)
        {
            RunMovementOfType(frame, samus, room, movement);
        }
    }

    /// <summary>
    /// Resolves the frame's movement mode by priority. Death gives Fatal first. ScriptLocked,
    /// RefillStation and SuitPickup are kept as they are, even during the attract demo. Otherwise
    /// the attract demo gives TitleDemo, and any other base mode passes through. For example, a
    /// RefillStation base in the demo stays RefillStation.
    /// </summary>
    private SamusMovementMode SelectedMovementMode(
        SamusControlFrame frame,
        SamusState samus)
    {
        if (frame.DeathOwnsSamus)
        {
            return SamusMovementMode.Fatal;
        }

        var baseMovement = samus.Control.Mode.Movement;

        switch (baseMovement)
        {
            case SamusMovementMode.ScriptLocked:
            case SamusMovementMode.RefillStation:
            case SamusMovementMode.SuitPickup:
                return baseMovement;
        }

        if (_attractDemo.IsAttractDemo)
        {
            return SamusMovementMode.TitleDemo;
        }

        return baseMovement;
    }

    /// <summary>Chosen pose, movement-enabled sample, HUD selection. Inline was input + HUD + projectile input.</summary>
    internal void RunInputPhase(
        SamusControlFrame frame,
        SuperMetroidGameState gameState,
        SamusState samus,
        FixedPosition<RoomPixels> cameraPointAtFrameStart,
        RoomScope room)
    {
        // The pose is chosen before movement is sampled as enabled, so pose lookup runs even on
        // frames where HUD and projectile input are skipped.
        ChooseSamusPoseFromInput(frame, samus, cameraPointAtFrameStart, room);
        // Samples the grounded-movement flag that StepSamusLoadAppearance sets once the load
        // appearance finishes. Later phases read this sample rather than the live flag.
        frame.SampleMovementEnabled(_player.GroundedSamusMovementEnabled);
        if (frame.MovementEnabled)
        {
            RunHudAndProjectileInput(frame, gameState, samus, room);
        }
    }

    /// <summary>
    /// Physical movement owner, transition resolution on the outcome, animation, low health —
    /// between run fold (6) and post-enemy update in the root.
    /// </summary>
    internal void RunMovementPhase(
        SamusControlFrame frame,
        SamusState samus,
        bool runsLowHealthCheck,
        RoomScope room)
    {
        // Movement is skipped while disabled, but transitions and animation still run every frame.
        if (frame.MovementEnabled)
        {
            RunMovement(frame, samus, room);
        }

        AnimateAndSettleSamus(frame, samus, runsLowHealthCheck, room);
    }

    /// <summary>
    /// The pose transitions resolve on the movement's outcome, then Samus's animation steps. The
    /// health warning itself is kept by the gameplay phase that owns the audio requests.
    /// </summary>
    private void AnimateAndSettleSamus(
        SamusControlFrame frame,
        SamusState samus,
        bool runsLowHealthCheck,
        RoomScope room)
    {
        // Transitions are applied to the movement's outcome before the animation step reads
        // Samus's pose.
        _transitions.Apply(frame, samus, room.SamusTerrain);
        SamusPresentation.Animate(samus, new SamusAnimationStep
        {
            Ground = room.SamusGround,
            Random = _system.Random,
            FrameCounter = _clock.Counter & 0xFFFF,
            ControllerInput = _playerActions.Current,
            ProspectiveInputPose = _player.ProspectiveSamusPose?.ProspectivePose,
            DemoPoseInput = _attractDemo.IsAttractDemo,
            // BossPresent stays false: nothing the room scope holds tells whether a boss is present.
        });
    }

    /// <summary>
    /// Prepares gravity and terrain for the frame, then, when input handling runs, applies HUD
    /// selection, x-ray start and bomb placement. The grapple step runs either way. Shots and bombs
    /// are then handled, and the movement type for the next x-ray admission is stored last.
    /// </summary>
    private void RunHudAndProjectileInput(
        SamusControlFrame frame,
        SuperMetroidGameState gameState,
        SamusState samus,
        RoomScope room)
    {
        SamusAerialMovement.ConfigureEnvironmentGravity(samus);
        if (samus.Control.Mode.Movement != SamusMovementMode.ScriptLocked)
        {
            // Hazard preparation is skipped while script-locked. It is told whether the current
            // area's boss has been defeated.
            SamusTerrainHazardCollision.PrepareFrame(
                room.LevelData,
                samus,
                room.Room.Area,
                _system.HasDefeatedAnyOf(
                    room.Room.Area,
                    DefeatedBosses.AreaBoss));
        }

        if (!_freeze.TimeIsFrozen && !frame.InputHandlingLocked(samus))
        {
            // Inside-block reactions need unfrozen time and unlocked input handling. Power is
            // derived from the area together with that area-boss defeat.
            SamusInsideBlockReactions.PrepareFrame(
                room.SamusTerrain,
                samus,
                AreaIds.HasPower(
                    room.Room.Area,
                    _system.HasDefeatedAnyOf(
                        room.Room.Area,
                        DefeatedBosses.AreaBoss)));
        }

        // Uses the gameplay time freeze, which is a separate flag from TimeIsFrozen, and also
        // blocks input while death owns Samus or a door passage is under way.
        frame.SampleInputHandlingRuns(
            !_freeze.GameplayTimeFrozen && !frame.DeathOwnsSamus && !_doorPassage.IsUnderWay);

        if (frame.InputHandlingRuns)
        {
            // Forward-facing poses and locked input bar HUD selection changes.
            if (!frame.InputHandlingLocked(samus)
                && !SamusPoseMetadata.IsForwardFacingPose(samus.Pose))
            {
                var hudInput = SamusHudSelection.HandleHudSelection(
                    samus,
                    _playerActions.Current,
                    _playerActions.NewlyPressed);
                if (hudInput.ItemSelectionTookEffect)
                {
                    // Selection change preempts a fresh charge.
                    if (samus.SelectedHudItem != HudItem.Grapple
                        || samus.Grapple.Phase == GrapplePhase.None)
                    {
                        room.Projectiles.Firing.CancelCharge();
                        SamusSuitShade.Show(_player.Colours, samus.EquippedItems);
                    }
                }
            }

            // X-ray starts from the HUD only with XRay selected, the grapple idle and Dash held
            // (held, not newly pressed), and then only if admission succeeds.
            if (!frame.InputHandlingLocked(samus)
                && !SamusPoseMetadata.IsForwardFacingPose(samus.Pose)
                && samus.SelectedHudItem == HudItem.XRay
                && samus.Grapple.Phase == GrapplePhase.None
                && (_playerActions.Current & GameplayAction.Dash) != 0
                && TryBeginXrayFromSelectedHudItem(
                    gameState,
                    samus,
                    room.BombProjectiles,
                    out var activationPose))
            {
                frame.RecordXrayActivation(activationPose);
                // Discards the prospective poses chosen earlier this frame by
                // ChooseSamusPoseFromInput once x-ray activates.
                _player.ClearProspectivePoses();
            }

            // Placing a bomb has the same effect as a selection change: the charge is cancelled
            // and the suit shade shown.
            if (room.BombProjectiles.TickCooldownAndPlaceBombs(
                    samus,
                    _playerActions.Current,
                    _playerActions.NewlyPressed))
            {
                room.Projectiles.Firing.CancelCharge();
                SamusSuitShade.Show(_player.Colours, samus.EquippedItems);
            }
        }

        // Runs outside the InputHandlingRuns gate. Its return value becomes the frame's grapple
        // ownership, which RunMovementOwner checks before every other owner except the locked
        // modes.
        frame.SampleGrappleOwnership(RunGrappleBeamStep(
            frame,
            samus,
            room));

        if (frame.InputHandlingRuns)
        {
            var roomTerrain = room.SamusTerrain;
            // The previous update's presses go in as the previous new input, alongside this
            // frame's held and new actions.
            room.Projectiles.FireFromHud(
                roomTerrain,
                samus,
                new ProjectileButtonInput
                {
                    ControllerInput = _playerActions.Current,
                    ControllerNewInput = _playerActions.NewlyPressed,
                    ControllerPreviousNewInput = samus.InputSnapshot.PressesSeenLastUpdate,
                },
                room.BombProjectiles,
                transitionAdmissionAllowed:
                    !frame.InputHandlingLocked(samus));
            // Bomb-jump overlap is published as deferred here. The Samus overlap check below
            // resolves bomb contact only while time is not frozen.
            room.BombProjectiles.HandleBombs(
                roomTerrain,
                samus,
                BombJumpOverlapPublication.Deferred);
            room.Projectiles.HandleShots(
                roomTerrain,
                samus,
                room.Camera.PixelPosition,
                room.BombProjectiles,
                _system);
            if (!_freeze.TimeIsFrozen)
            {
                room.BombProjectiles.ResolveSamusOverlap(
                    samus,
                    room.Projectiles.Firing.SuppressesInteraction);
            }

            // After shots are handled, any pending transition shot is dropped and the movement
            // Samus passes on to projectiles is cleared.
            SamusAerialPoseTransitions.DropTransitionShot(samus);
            samus.ProjectileInheritance.ClearMovement();
        }

        // When x-ray activated this frame, the movement type from before admission is kept.
        // Otherwise the current type is stored. The next TryBegin reads this value.
        _player.PreviousMovementTypeForXray = frame.XrayActivatedThisFrame
            ? frame.MovementBeforeXrayAdmission
            : SamusPoseMetadata.ReadMovementType(samus);
    }

    /// <summary>
    /// Re-runs mode selection after enemies update, since death ownership or Samus's control mode
    /// may have changed since the input phase. It does nothing while movement is disabled.
    /// </summary>
    internal void RunPostEnemyUpdateResample(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        if (!frame.MovementEnabled)
        {
            return;
        }

        // A pending pose-transition cancellation is taken here and drops both prospective poses.
        if (samus.PoseTransitionCancellation.Take())
        {
            _player.ClearProspectivePoses();
        }

        frame.ReplaceMovementMode(SelectedMovementMode(frame, samus));
        // Ceres Ridley projectile hits resolve only while time runs and death does not own Samus.
        if (!_freeze.TimeIsFrozen && !frame.DeathOwnsSamus)
        {
            room.Enemies.Ceres.ResolveCeresRidleyProjectileHits(
                room.Projectiles,
                room.BombProjectiles);
        }

        // Horizontal movement starts without a body attack on every mode except SuitPickup.
        if (frame.Mode.Movement != SamusMovementMode.SuitPickup)
        {
            samus.HorizontalSpeed.BeginMovementWithoutBodyAttack();
        }
    }

    /// <summary>
    /// Steps a grapple-released fall when one is active, then snaps the camera to any camera point
    /// the grapple reported and hands off to the movement owner.
    /// </summary>
    private void RunMovement(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        // Reset to false first, so pose input is refused on any frame without released movement.
        frame.SampleGrappleReleasePoseInput(false);
        if (samus.Grapple.ReleasedMovementActive)
        {
            // Release accepts pose input only if Samus was not grappling at frame start and her
            // pose has not changed since then.
            frame.SampleGrappleReleasePoseInput(
                frame.MovementTypeAtFrameStart != SamusMovementType.Grappling
                && samus.Pose == frame.PoseAtFrameStart);
            SamusAerialMovement.ConfigureEnvironmentGravity(samus);
            frame.Record(SamusAerialMovement.StepReleasedFromGrapple(
                room.SamusTerrain,
                samus,
                _playerActions.Current,
                _clock.Counter));
            // Forces grapple ownership so RunMovementOwner routes to RunGrapple instead of pose
            // movement.
            frame.SampleGrappleOwnership(true);
        }

        // Covers camera points from both the beam step and the released fall just recorded.
        if (frame.GrappleMovement?.CameraPrevious is { } camera)
        {
            frame.SnapCameraPoint(camera);
        }

        // The pose is sampled after grapple stepping, so it reflects any change the grapple made.
        frame.SampleMovementPose(samus.Pose);
        RunMovementOwner(frame, samus, room);
    }

    private void RunNone()
    {
        _player.ClearProspectivePoses();
    }

    /// <summary>
    /// Prospective poses survive only when the grapple release accepts pose input.
    /// </summary>
    private void RunGrapple(
        SamusControlFrame frame)
    {
        if (!frame.GrappleReleaseAcceptsPoseInput)
        {
            _player.ClearProspectivePoses();
        }
    }

    private void RunXray(
        SamusState samus,
        SamusXrayState.SamusControl xray)
    {
        _player.ClearProspectivePoses();
        xray.StepMovement(samus);
    }

    /// <summary>
    /// While the ejection is starting, every prospective pose is dropped. Afterwards, only
    /// damage-boost poses are removed from the chosen and fallback slots, and other choices stay.
    /// </summary>
    private void RunCeresRidleyEjection(
        SamusState samus,
        RoomScope room)
    {
        if (samus.CeresRidleyEjection.IsStarting)
        {
            _player.ClearProspectivePoses();
        }
        else
        {
            if (_player.ProspectiveSamusPose is { } prospective
                && SamusPoseMetadata.IsDamageBoostPose(prospective.ProspectivePose))
            {
                _player.ProspectiveSamusPose = null;
            }

            if (_player.ProspectiveSamusFallbackPose is { } fallback
                && SamusPoseMetadata.IsDamageBoostPose(fallback))
            {
                _player.ProspectiveSamusFallbackPose = null;
            }
        }

        samus.CeresRidleyEjection.Step(
            room.SamusTerrain,
            samus,
            room.Camera.PixelPosition.X,
            _clock.Counter);
    }

    private void RunKnockback(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room,
        SamusKnockback.Moving knockback)
    {
        SamusAerialMovement.ConfigureEnvironmentGravity(samus);
        frame.Record(SamusKnockbackMovement.Step(
            room.SamusTerrain,
            samus,
            knockback,
            _clock.Counter));
    }

    /// <summary>
    /// Prospective poses are cleared only while the bomb jump locks pose input; gravity is
    /// configured either way.
    /// </summary>
    private void RunBombJump(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room,
        SamusBombJumpPhase bombJump)
    {
        if (frame.BombJumpLocksPoseInput)
        {
            _player.ClearProspectivePoses();
        }

        SamusAerialMovement.ConfigureEnvironmentGravity(samus);
        frame.Record(bombJump.Run(new SamusBombJumpPhase.SamusBombJumpUpdate(
            room.SamusTerrain,
            samus,
            _clock.Counter)));
    }

    /// <summary>
    /// Pose input is discarded throughout the crystal flash. When the step reports the bubble
    /// starting, a crystal-flash explosion begins at Samus's whole-pixel position.
    /// </summary>
    private void RunCrystalFlash(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room,
        CrystalFlashPhase.Moving moving)
    {
        _player.ClearProspectivePoses();
        frame.Record(samus.CrystalFlash.Step(
            samus,
            moving,
            _clock.Counter));

        if (frame.CrystalFlashMovement?.BubbleStarted == true)
        {
            room.BombProjectiles.PowerBombExplosion
                .BeginCrystalFlash(samus.Position.Whole);
        }
    }

    /// <summary>
    /// A falling step is recorded when one runs. Otherwise a pose that differs from the initialized
    /// pose gets one step of its state's movement type.
    /// </summary>
    private void RunDrained(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        _player.ClearProspectivePoses();
        if (samus.Drained.TryStepFalling(
            room.SamusTerrain,
            samus,
            _clock.Counter,
            out var drainedMovement))
        {
            frame.Record(drainedMovement);
        }
        else if (samus.InitializedPose != samus.Pose)
        {
            StepUninitializedPoseMovement(
                frame,
                samus,
                room);
        }
    }

    /// <summary>
    /// The spark step receives the invincibility assist, game time and the previous camera point.
    /// Prospective poses are dropped only when the windup times out.
    /// </summary>
    private void RunShinespark(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room,
        SamusShinesparkState.SparkMovement spark)
    {
        SamusAerialMovement.ConfigureEnvironmentGravity(samus);
        frame.Record(spark.Step(
            room.SamusTerrain,
            samus,
            new ShinesparkFrame
            {
                FrameCounter = _clock.Counter,
                SamusCannotDie = _assists.Current.SamusCannotDie,
                Projectiles = room.Projectiles,
                GameTimeFrames = _gameTime.Frames,
                PreviousCheckpoint = frame.PreviousCameraPoint,
            }));

        if (frame.ShinesparkMovement?.WindupTimedOut == true)
        {
            _player.ClearProspectivePoses();
        }
    }

    /// <summary>
    /// Picks exactly one movement owner per frame, in priority order; the first match records
    /// itself on the frame and returns. Draygon's hold is recorded but runs no movement here. With
    /// input locked, only an active elevator with a forward-facing pose moves Samus.
    /// </summary>
    private void RunMovementOwner(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        switch (frame.Mode.Movement)
        {
            case SamusMovementMode.ScriptLocked:
            case SamusMovementMode.SuitPickup:
            case SamusMovementMode.Fatal:
                frame.SampleMovementOwner(SamusMovementOwner.None);
                RunNone();
                return;
        }

        if (frame.GrappleOwnsMovement)
        {
            frame.SampleMovementOwner(SamusMovementOwner.Grapple);
            RunGrapple(frame);
            return;
        }

        if (samus.DraygonGrabbed.OwnsMovement)
        {
            frame.SampleMovementOwner(SamusMovementOwner.DraygonHold);
            return;
        }

        if (samus.Xray.Control is { } xray)
        {
            frame.SampleMovementOwner(SamusMovementOwner.Xray);
            RunXray(samus, xray);
            return;
        }

        if (samus.CeresRidleyEjection.IsActive)
        {
            frame.SampleMovementOwner(SamusMovementOwner.CeresRidleyEjection);
            RunCeresRidleyEjection(samus, room);
            return;
        }

        if (samus.Knockback is SamusKnockback.Moving knockback)
        {
            frame.SampleMovementOwner(SamusMovementOwner.Knockback);
            RunKnockback(frame, samus, room, knockback);
            return;
        }

        if (samus.BombJumpPhase is { } bombJump)
        {
            frame.SampleMovementOwner(SamusMovementOwner.BombJump);
            RunBombJump(frame, samus, room, bombJump);
            return;
        }

        // Crystal flash wins unless the rainbow beam has Samus drained with input locked. That
        // case falls through to the drained owner.
        if (samus.CrystalFlash.Phase is CrystalFlashPhase.Moving crystalFlashMoving
            && (samus.Drained.Phase != DrainedSamusPhase.RainbowBeamLocked
                || !samus.Control.InputLocked))
        {
            frame.SampleMovementOwner(SamusMovementOwner.CrystalFlash);
            RunCrystalFlash(frame, samus, room, crystalFlashMoving);
            return;
        }

        // Drained owns movement when a drained phase is set, and either the phase is not OnFloor,
        // Standing or Crouching, or the pose is a drained pose. The rainbow-beam phase also needs
        // input locked; other phases need the shinespark not to own movement. A Standing phase
        // with a non-drained pose falls through.
        if (samus.Drained.Phase != DrainedSamusPhase.None
            && ((samus.Drained.Phase != DrainedSamusPhase.OnFloor
                 && samus.Drained.Phase != DrainedSamusPhase.Standing
                 && samus.Drained.Phase != DrainedSamusPhase.Crouching)
                || SamusPoseMetadata.IsDrainedPose(samus.Pose))
            && (samus.Drained.Phase != DrainedSamusPhase.RainbowBeamLocked
                || samus.Control.InputLocked)
            && (samus.Drained.Phase == DrainedSamusPhase.RainbowBeamLocked
                || !samus.Shinespark.OwnsMovement))
        {
            frame.SampleMovementOwner(SamusMovementOwner.Drained);
            RunDrained(frame, samus, room);
            return;
        }

        if (samus.Shinespark.Movement is { } spark)
        {
            frame.SampleMovementOwner(SamusMovementOwner.Shinespark);
            RunShinespark(frame, samus, room, spark);
            return;
        }

        if (samus.Control.InputLocked)
        {
            // Forward-facing poses let an elevator that is running Samus's movement drive her
            // through pose movement; any other locked input runs nothing.
            if (SamusPoseMetadata.IsForwardFacingPose(samus.Pose)
                && room.Enemies.Elevator.ElevatorRunsSamusMovement)
            {
                frame.SampleMovementOwner(SamusMovementOwner.Elevator);
                RunPoseOwnedMovement(frame, samus, room);
                return;
            }

            frame.SampleMovementOwner(SamusMovementOwner.None);
            RunNone();
            return;
        }

        frame.SampleMovementOwner(SamusMovementOwner.Pose);
        RunPoseOwnedMovement(frame, samus, room);
    }

    /// <summary>
    /// Pose movement is skipped while time is frozen or when the movement type read from Samus's
    /// state is Special.
    /// </summary>
    private void RunPoseOwnedMovement(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        if (_freeze.TimeIsFrozen
            || SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Special)
        {
            return;
        }

        RunPoseMovement(frame, samus, room);
    }

    /// <summary>
    /// Reads the movement type from the pose itself, whereas the guard in RunPoseOwnedMovement
    /// reads it from Samus's state.
    /// </summary>
    private void RunPoseMovement(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room)
    {
        RunMovementOfType(
            frame,
            samus,
            room,
            SamusPoseMetadata.ReadMovementType(samus.Pose));
    }

    /// <summary>
    /// Bundles Samus, terrain, frame, held and new actions, the clock and the elevator footing into
    /// one run context, then steps the given movement type.
    /// </summary>
    private void RunMovementOfType(
        SamusControlFrame frame,
        SamusState samus,
        RoomScope room,
        SamusMovementType movement)
    {
        SamusPoseMovementRun.Step(
            movement,
            new SamusPoseMovementRun(
                samus,
                room.SamusTerrain,
                frame,
                _playerActions.Current,
                _playerActions.NewlyPressed,
                _clock.Counter,
                SamusElevatorFooting.Of(room.Enemies.Elevator.ElevatorStatus)));
    }

    /// <summary>
    /// Samples frame-start camera, pose, movement type and death ownership, then starts control. It
    /// looks up the pose transition the controller asks for and stores it as the prospective pose,
    /// with a fallback when input chose none.
    /// </summary>
    private void ChooseSamusPoseFromInput(
        SamusControlFrame frame,
        SamusState samus,
        FixedPosition<RoomPixels> cameraPointAtFrameStart,
        RoomScope room)
    {
        // The x-ray scope beam steps first, except during the death sequence.
        if (samus.Xray.Scope is { } xrayScope && !samus.DeathSequence.IsActive)
        {
            frame.Record(xrayScope.StepBeam(samus, _playerActions.Current));
        }

        // A scrolled checkpoint's point takes precedence over the camera point passed in for frame
        // start.
        frame.SampleCameraPoint(
            room.Camera.PreviousSamusPoint is SamusScrolledCheckpoint scrolled
                ? scrolled.Point
                : cameraPointAtFrameStart);
        // Attract input begins before any action input is read below.
        _attractDemo.BeginAttractSamusInput();
        frame.SampleFrameStartPose(samus.Pose);

        // Collision radii refresh only with grounded movement enabled, time running, input
        // unlocked, no death and no door passage.
        if (_player.GroundedSamusMovementEnabled
            && !_freeze.TimeIsFrozen
            && !frame.InputHandlingLocked(samus)
            && !samus.DeathSequence.IsActive
            && !_doorPassage.IsUnderWay)
        {
            SamusPoseMetadata.RefreshCollisionRadii(samus);
        }

        frame.SampleMovementType(SamusPoseMetadata.ReadMovementType(samus));
        frame.SampleDeathOwnership(samus.DeathSequence.IsActive);

        var selectedModeBase = new SamusControlMode(
            samus.Control.Mode.Input,
            SelectedMovementMode(frame, samus));
        // Death suppresses the x-ray session for the whole frame, including the pose input below.
        var liveXray = frame.DeathOwnsSamus ? null : samus.Xray.Control;

        frame.BeginControl(
            selectedModeBase,
            hasXraySession: liveXray != null,
            SamusPoseMetadata.ReadMovementType(samus));

        if (liveXray is { } xray)
        {
            xray.HandlePoseInput(samus, _playerActions.Current);
        }

        // Since && binds tighter than ||, pose input locks when a shinespark or crystal-flash lock
        // is set without auto-jump installed, or when a forward-facing pose meets any elevator
        // status other than Inactive.
        frame.SamplePoseInputLocks(
            samus,
            poseInputLocked:
                (samus.InputSnapshot.ShinesparkPoseInputLocked
                 || samus.InputSnapshot.CrystalFlashPoseInputLocked)
                && !samus.InputSnapshot.AutoJump.IsInstalled
                || (SamusPoseMetadata.IsForwardFacingPose(samus.Pose)
                    && room.Enemies.Elevator.ElevatorStatus != ElevatorActorStatus.Inactive));

        // Death, x-ray, actor locks and posture transitions all keep the current pose instead of
        // looking one up.
        var poseLookup = frame.DeathOwnsSamus
                         || frame.XrayOwnsPoseInput
                         || frame.ActorLocksPoseInput
                         || frame.PostureTransitionSkipsPoseInput
            ? SamusPoseTransitionLookup.KeepsPose
            : SamusPoseInputTransitions.Lookup(
                samus.Pose,
                _playerActions.Current,
                _attractDemo.IsAttractDemo
                    ? _playerActions.NewlyPressed
                    : samus.InputSnapshot.ApplyAutoJumpInput(
                        _playerActions.NewlyPressed));

        _player.ProspectiveSamusPose = poseLookup.Transition;
        if (_player.ProspectiveSamusPose is { } chosen && chosen.ProspectivePose != samus.Pose)
        {
            // Any chosen pose that differs from the current one ends the bomb jump.
            samus.BombJump = null;
        }

        frame.SamplePoseLookup(
            poseLookup,
            samus);
        // Fallback and wall-collision poses are reset every frame. The fallback is recomputed only
        // when grounded movement is enabled and input chose no pose.
        _player.ProspectiveSamusFallbackPose = null;
        _player.ProspectiveSamusWallCollisionPose = null;

        if (_player.GroundedSamusMovementEnabled && frame.InputChoseNoPose)
        {
            // The fallback comes from the current movement type and pose, the pose's no-input pose
            // and whether decelerating still has momentum.
            _player.ProspectiveSamusFallbackPose = SamusNoTransitionPose
                .Resolve(
                    SamusPoseMetadata.ReadMovementType(samus),
                    samus.Pose,
                    SamusPoseMetadata.ReadNoInputPose(samus),
                    frame.DeceleratingFallbackHasMomentum)
                .ProspectivePose;
        }
    }

    /// <summary>
    /// Advances the load appearance while it is active. On the frame AdvanceLoadAppearance returns
    /// true, the pose history is committed, control is unlocked and grounded movement is enabled.
    /// RunInputPhase then samples that flag into MovementEnabled.
    /// </summary>
    private void StepSamusLoadAppearance(SamusState samus)
    {
        if (!_player.LoadAppearanceActive)
        {
            return;
        }

        if (!_player.AdvanceLoadAppearance())
        {
            return;
        }

        samus.CommitPoseHistory();
        samus.Control.Unlock();
        _player.GroundedSamusMovementEnabled = true;
    }
}
