/*
 * Settles Samus's pose for one frame once movement has run, but only when grounded movement is
 * enabled and the movement mode admits pose updates. Candidates are tried in a fixed priority: a
 * pending animation transition, then interruptions such as grapple, shinespark, knockback, bomb
 * jump and x-ray, then collision outcomes such as ceilings, landings, walls and walk-offs. Only
 * when none of these applies does the input-chosen prospective pose run, or else a no-transition
 * response. A single applied flag is threaded through each stage so later stages stand down. The
 * prospective poses held on the shared frame state are read throughout and cleared by
 * interruptions, and pose history is committed at the end.
 */
#pragma warning disable CS8618
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.World;

internal sealed partial class SamusPoseTransitionPhase
{
    private readonly GameplayActionInput _playerActions;
    private readonly GameplayTimeFreeze _freeze;
    private readonly FrameClock _clock;
    private readonly GameplayOptions _options;
    /// <summary>
    /// Shared per-frame state whose prospective, fallback and wall-collision poses this phase both
    /// reads and clears.
    /// </summary>
    private readonly SamusFrameState _player;
    private readonly SamusPoseSetupSteps _setups;

    internal SamusPoseTransitionPhase(SamusPoseTransitionPhaseDependencies dependencies)
    {
        _playerActions = dependencies.PlayerActions;
        _freeze = dependencies.Freeze;
        _clock = dependencies.Clock;
        _options = dependencies.Options;
        _player = dependencies.Player;
        // A method is passed rather than the option's value, so the moonwalk setting is read each
        // time the setups invoke it and not fixed at construction.
        _setups = new SamusPoseSetupSteps(_playerActions, _clock, MoonwalkEnabled);
    }

    private bool MoonwalkEnabled() => _options.MoonwalkEnabled;

    internal void Apply(
        SamusControlFrame frame,
        SamusState samus,
        SamusTerrain terrain)
    {
        // The early return also skips the pose history commit at the end.
        if (!_player.GroundedSamusMovementEnabled
            || !SamusMovementModes.AdmitsPoseUpdate(frame.Mode.Movement))
            return;

        if (samus.HasNoKnockback)
            SamusPoseMetadata.RejectUnsupportedPublishedBombJump(samus, _freeze.TimeIsFrozen);

        // Sampled before the pending animation transition runs, so interruption handling uses the
        // state from before that call.
        bool knockbackInterruptionPending =
            SamusKnockbackMovement.IsExpiredHitInterruptionPending(samus);
        bool poseTransitionApplied = SamusPoseTransitions.ApplyPendingAnimationTransition(
            samus);

        // Each stage receives the flag from the stage before and returns it, possibly set; once it
        // is true, most later branches are skipped.
        poseTransitionApplied = ApplyInterruptionTransitions(
            frame,
            samus,
            poseTransitionApplied,
            knockbackInterruptionPending,
            terrain);
        poseTransitionApplied = ApplyCollisionTransitions(
            frame,
            samus,
            poseTransitionApplied,
            terrain);

        // Input only decides the pose when no animation, interruption or collision transition was
        // taken; otherwise, with no prospective pose, the starting pose's no-transition response
        // runs instead.
        if (!poseTransitionApplied && _player.ProspectiveSamusPose.HasValue)
            ApplyInputTransition(
                frame,
                samus,
                _player.ProspectiveSamusPose.GetValueOrDefault(),
                terrain);
        else if (!poseTransitionApplied)
            ApplyNoTransitionResponse(frame, samus);

        // When input chose nothing and Samus was crouching both at frame start and now, horizontal
        // speed is stopped instead of carried.
        if (!poseTransitionApplied
            && frame.InputChoseNoPose
            && !_player.ProspectiveSamusPose.HasValue
            && frame.MovementTypeAtFrameStart == SamusMovementType.Crouching
            && SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Crouching)
        {
            samus.HorizontalSpeed.StopForNoTransition(
                SamusPoseMetadata.ReadFacingDirection(samus));
        }

        // The same stop applies while Samus both started the frame in a shinespark windup pose and
        // is still in the windup phase.
        if (!poseTransitionApplied
            && frame.InputChoseNoPose
            && !_player.ProspectiveSamusPose.HasValue
            && SamusPoseTraits.IsIn(
                frame.PoseAtFrameStart,
                SamusPoseFamily.ShinesparkWindup)
            && samus.Shinespark.Phase == ShinesparkPhase.Windup)
        {
            samus.HorizontalSpeed.StopForNoTransition(
                SamusPoseMetadata.ReadFacingDirection(samus));
        }

        // A fall with no transition ends any run speed, but only if the movement type is falling
        // both at frame start and now.
        if (!poseTransitionApplied
            && frame.InputChoseNoPose
            && !_player.ProspectiveSamusPose.HasValue
            && frame.MovementTypeAtFrameStart == SamusMovementType.Falling
            && SamusPoseMetadata.ReadMovementType(samus) == SamusMovementType.Falling)
        {
            SamusAerialPoseTransitions.StopRunWhenFallingWithoutTransition(samus);
        }

        // Runs whether or not a transition was applied, keyed purely on the pose differing from
        // the recorded previous pose.
        if (samus.Pose != samus.PoseHistory.PreviousPose)
        {
            SamusAerialPoseTransitions.ArmNormalJumpTransitionShot(
                samus, _playerActions.NewlyPressed);
        }

        // History is committed if any transition applied, x-ray activated, a grapple wall jump
        // started, or either prospective pose is still set; it is skipped only when all five are
        // false.
        if (!(!poseTransitionApplied
            && !frame.XrayActivatedThisFrame
            && frame.GrappleMovement?.WallJumpStarted != true
            && _player.ProspectiveSamusPose is null
            && _player.ProspectiveSamusFallbackPose is null))
        {
            samus.CommitPoseHistory();
        }
    }

    private bool ApplyInterruptionTransitions(
        SamusControlFrame frame,
        SamusState samus,
        bool alreadyApplied,
        bool hitInterruptionExpiryPending,
        SamusTerrain terrain)
    {
        var applied = alreadyApplied;

        // Checks run in priority order: grapple drop, then release, then shinespark crash, each
        // only if nothing earlier was taken.
        if (!applied && frame.GrappleMovement is { PendingDropPose: { } dropPose })
        {
            SamusAerialPoseTransitions.ApplyGrappleDropTransition(
                samus, terrain, dropPose, _clock.Counter);
            applied = TakeInterruption();
        }

        if (!applied && frame.GrappleMovement is { PendingReleasePose: { } releasePose })
        {
            SamusGrappleMovement.ApplyReleasePose(samus, releasePose);
            applied = TakeInterruption();
        }

        if (!applied
            && frame.ShinesparkMovement is { CrashSequenceFinished: true })
        {
            SamusShinesparkState.ApplyCrashFinishPose(samus);
            applied = TakeInterruption();
        }

        // Not gated on applied: an expiring hit interruption finishes even after an earlier
        // transition and keeps the flag set.
        if (hitInterruptionExpiryPending)
        {
            SamusKnockbackMovement.FinishExpiredHitInterruption(samus);
            applied = TakeInterruption();
        }

        // A new hit interruption starts only if no earlier interruption was taken this frame.
        if (!applied && SamusKnockbackMovement.TryStartPendingHitInterruption(
                samus,
                _playerActions.Current,
                _freeze.TimeIsFrozen,
                new KnockbackPoseCollision(terrain, _clock.Counter)))
        {
            applied = TakeInterruption();
        }

        if (!applied && samus.HasNoKnockback
            && SamusPoseMetadata.TrySetupPublishedBombJump(
                samus, terrain, _freeze.TimeIsFrozen, _clock.Counter,
                _playerActions.NewlyPressed))
        {
            applied = TakeInterruption();
        }

        if (!applied
            && frame.ShinesparkMovement is { PendingLaunchPose: { } launchPose })
        {
            SamusShinesparkState.ApplyDirectionalLaunchPose(samus, launchPose);
            applied = TakeInterruption();
        }

        // Also not gated on applied; the current flag is passed to CommitActivation, which decides
        // whether activation still takes the frame.
        if (frame.XrayActivation is { Pose: { } xrayPose }
            && samus.Xray.CommitActivation(samus, xrayPose, applied))
        {
            applied = TakeInterruption();
        }

        if (!applied
            && frame.GrappleMovement is { PendingConnection: { } connection })
        {
            var connectedCenter = SamusGrappleMovement.ApplyPendingConnectionPose(
                samus, connection);
            // The camera is snapped to the connection center returned by the pose change so it
            // does not lag behind the new grapple position.
            frame.SnapCameraPoint(connectedCenter);
            applied = TakeInterruption();
        }

        return applied;
    }

    // Entering a new pose always supersedes the frame's other speculative
    // candidates, so clear them as part of taking ownership of the transition.
    private bool TakeInterruption()
    {
        _player.ClearProspectivePoses();
        // The wall-collision candidate is cleared explicitly here, whereas the ceiling and
        // bomb-jump-fall branches below call only ClearProspectivePoses.
        _player.ProspectiveSamusWallCollisionPose = null;
        return true;
    }

    private bool ApplyCollisionTransitions(
        SamusControlFrame frame,
        SamusState samus,
        bool alreadyApplied,
        SamusTerrain terrain)
    {
        var applied = alreadyApplied;

        // Any of the three vertical collisions claims the frame, but only a morph ball ceiling hit
        // changes the pose.
        if (!applied
            && (frame.AerialMovement is { HitCeiling: true }
                || frame.MorphBallMovement is { HitCeiling: true }
                || frame.BombJumpMovement
                    is { Vertical.Collided: true }))
        {
            if (frame.MorphBallMovement is { HitCeiling: true })
                SamusPosturePoseTransitions.ApplySolidCeilingCollision(samus);
            _player.ClearProspectivePoses();
            applied = true;
        }

        if (!applied && frame.BombJumpMovement is { FellWithoutFloor: true })
        {
            SamusPosturePoseTransitions.ApplyBombJumpFallingPose(
                samus, terrain, _clock.Counter);
            _player.ClearProspectivePoses();
            applied = true;
        }

        // The `is not` pattern also matches a null GroundedMovement, so the wall check runs when
        // grounded movement did not happen this frame.
        if (!applied
            && frame.GroundedMovement is not
                { Vertical.IsUnobstructedDownwardMovement: true })
        {
            var runsRightOrLeft =
                SamusPoseMetadata.IsRightFacingRunningPose(
                    frame.PoseAtFrameStart)
                || SamusPoseMetadata.IsLeftFacingRunningPose(
                    frame.PoseAtFrameStart);
            // A wall only counts when the frame started in a left- or right-facing running pose
            // and grounded horizontal movement collided.
            var hitWall = runsRightOrLeft
                          && frame.GroundedMovement is { Horizontal.Collided: true };

            // The input-chosen pose is preferred; the fallback is checked only when input chose
            // none. The result overwrites the stored wall pose even when it is null.
            var prospective = _player.ProspectiveSamusPose?.ProspectivePose
                              ?? _player.ProspectiveSamusFallbackPose;
            _player.ProspectiveSamusWallCollisionPose =
                SamusGroundedPoseTransitions.CheckProspectiveRunningPoseForWall(
                    samus, terrain, prospective, hitWall);
        }

        if (!applied && _player.ProspectiveSamusWallCollisionPose is { } wallCollisionPose)
        {
            SamusGroundedPoseTransitions.ApplyRanIntoWallPoseChange(
                samus, wallCollisionPose);
            applied = true;
            // With only a fallback pose, speed decelerates when the starting movement type's
            // no-transition response is Decelerate and the frame still has momentum; if either
            // check fails, speed stops.
            if (!_player.ProspectiveSamusPose.HasValue
                && _player.ProspectiveSamusFallbackPose is not null)
            {
                samus.HorizontalSpeed.DecelerateForNoTransition(
                    SamusMomentumResponses.ForNoTransition(
                        SamusPoseMetadata.ReadMovementType(frame.PoseAtFrameStart))
                        == SamusMomentumResponse.Decelerate
                    && frame.DeceleratingFallbackHasMomentum
                        ? SamusMomentumResponse.Decelerate
                        : SamusMomentumResponse.Stop,
                    SamusPoseMetadata.ReadFacingDirection(samus));
            }
        }

        // Morph ball landing is tested before wall jumps and spring ball landing, so it wins when
        // several match.
        if (!applied
            && frame.MorphBallMovement is
                {
                    Landed: true
                }
            && SamusPoseMetadata.IsAirborneMorphBallPose(
                frame.PoseAtFrameStart))
        {
            SamusPosturePoseTransitions.ApplyMorphBallLanding(samus);
            applied = true;
        }

        if (!applied
            && frame.AerialMovement is { WallJumpTriggered: true })
        {
            SamusAerialPoseTransitions.ApplyWallJumpTrigger(
                samus, terrain, _clock.Counter);
            applied = true;
        }

        if (!applied
            && frame.MorphBallMovement is
                {
                    Landed: true
                }
            && SamusPoseMetadata.IsAirborneSpringBallPose(
                frame.PoseAtFrameStart))
        {
            SamusPosturePoseTransitions.ApplySpringBallLanding(
                samus, _playerActions.Current);
            applied = true;
        }

        // Landing transitions need a steady aim at frame start; compact aerial poses take their
        // own landing path.
        if (!applied
            && frame.AerialMovement is { Landed: true }
            && SamusPoseMetadata.ReadAim(frame.PoseAtFrameStart)
                is SamusPoseAim.ISteady poseAim)
        {
            if (SamusPoseMetadata.IsCompactAerialPose(frame.PoseAtFrameStart))
            {
                SamusPoseTransitions.ApplyCompactAerialLanding(
                    samus, terrain, _clock.Counter);
            }
            else
            {
                // Spin jump and wall jump starting poses are treated as landing while
                // accelerating.
                var wasAccelerating =
                    SamusPoseMetadata.IsSpinJumpPose(frame.PoseAtFrameStart)
                    || SamusPoseMetadata.IsWallJumpPose(frame.PoseAtFrameStart);
                SamusPoseTransitions.ApplyAerialLandingInRoom(
                    samus,
                    poseAim,
                    terrain,
                    wasAccelerating,
                    _playerActions.Current,
                    _clock.Counter);
            }
            applied = true;
        }

        if (!applied
            && frame.GroundedMovement is
                {
                    Vertical.IsUnobstructedDownwardMovement: true
                }
            && SamusPoseMetadata.WalksOffFloor(frame.PoseAtMovement))
        {
            SamusPoseTransitions.ApplyWalkedOffFloorTransition(
                samus, terrain, _clock.Counter);
            applied = true;
        }

        if (!applied
            && frame.MorphBallMovement is
                {
                    Vertical.IsUnobstructedDownwardMovement: true
                })
        {
            var groundedMorphBall =
                SamusPoseMetadata.IsGroundedMorphBallPose(
                    frame.PoseAtFrameStart)
                || SamusPoseMetadata.IsGroundedSpringBallPose(
                    frame.PoseAtFrameStart);
            // Unobstructed downward morph ball movement from a pose that is not grounded morph or
            // spring ball leaves the flag false.
            if (groundedMorphBall)
            {
                SamusPosturePoseTransitions.ApplyMorphBallWalkOff(samus);
                applied = true;
            }
        }

        return applied;
    }

    private void ApplyInputTransition(
        SamusControlFrame frame,
        SamusState samus,
        SamusPoseTransition inputTransition,
        SamusTerrain terrain)
    {
        var prospectivePose = inputTransition.ProspectivePose;
        // The setup chosen with the transition applies itself through the shared setups, receiving
        // the prospective pose and terrain.
        inputTransition.Setup.Apply(_setups, frame, samus, prospectivePose, terrain);
    }

    private void ApplyNoTransitionResponse(
        SamusControlFrame frame,
        SamusState samus)
    {
        var startingPose = frame.PoseAtFrameStart;
        var fallback = _player.ProspectiveSamusFallbackPose;
        // The response is looked up from the starting pose and movement type; the fallback passed
        // to it may be null.
        var response = SamusNoTransitionSetups.For(
            startingPose,
            frame.MovementTypeAtFrameStart);
        response.Apply(
            _setups,
            frame,
            samus,
            startingPose,
            fallback);
    }
}
