/*
 * Holds the per-change setup and fallback-response steps for Samus pose transitions. Each step
 * forwards the given SamusState, target pose and terrain to a movement or posture helper, adding
 * whatever input that helper needs: held actions, newly pressed actions, the frame counter or the
 * moonwalk setting. The live constructor reads these through to the running input and clock on
 * every access, while the demo constructor freezes one snapshot and always reports moonwalk as
 * off. SetUp methods apply a chosen target pose. Respond methods receive the source pose and an
 * optional fallback, and either slow or clear horizontal momentum when the fallback keeps the
 * source, or transition toward a different fallback.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Starts any accepted change from an opaque committed state, as negotiation
/// prerequisites and cancellation run once at the controller boundary. Each
/// procedure still writes every retained aspect from the state it has just
/// established, including reused slots, while copying no source pose or child
/// payload across the state replacement.
/// </summary>
internal sealed partial class SamusPoseSetupSteps : IStateGraphNode
{
    /// <summary>
    /// Both constructors assign the same instance to both fields; the two names only show which
    /// aspect a call site reads, actions or the counter.
    /// </summary>
    private readonly ISetupInputs _playerActions;
    private readonly ISetupInputs _clock;
    /// <summary>
    /// Read through a delegate at each moonwalk step rather than cached, so a live change to the
    /// setting applies from the next moonwalk transition or stop.
    /// </summary>
    private readonly Func<bool> _moonwalkEnabled;

    /// <summary>
    /// Lets every step read held input, newly pressed input and the frame counter the same way,
    /// whether they come from live play or a fixed demo snapshot.
    /// </summary>
    private interface ISetupInputs
    {
        GameplayAction Current { get; }
        GameplayAction NewlyPressed { get; }
        int Counter { get; }
    }

    /// <summary>
    /// Stores references, not values, so Current, NewlyPressed and Counter reflect the input and
    /// clock at the moment a step reads them, not at construction.
    /// </summary>
    private sealed class LiveInputs : ISetupInputs
    {
        private readonly GameplayActionInput actions;
        private readonly FrameClock clock;

        public LiveInputs(GameplayActionInput actions, FrameClock clock)
        {
            this.actions = actions;
            this.clock = clock;
        }

        public GameplayAction Current => actions.Current;
        public GameplayAction NewlyPressed => actions.NewlyPressed;
        public int Counter => clock.Counter;
    }

    /// <summary>
    /// Values are fixed for the lifetime of the instance, so Counter does not advance between steps
    /// run by the same demo-built object.
    /// </summary>
    private sealed record DemoInputs(
        GameplayAction Current,
        GameplayAction NewlyPressed,
        int Counter)
        : ISetupInputs;

    internal SamusPoseSetupSteps(
        GameplayActionInput playerActions,
        FrameClock clock,
        Func<bool> moonwalkEnabled)
    {
        _playerActions = _clock = new LiveInputs(
            Ensure.NotNull(playerActions, nameof(playerActions)),
            Ensure.NotNull(clock, nameof(clock)));
        _moonwalkEnabled = Ensure.NotNull(moonwalkEnabled, nameof(moonwalkEnabled));
    }

    // Recordings carry held and newly pressed input but no ruleset facade.
    // Starting a demo pose restores Vanilla before these setup steps run until
    // the next explicit demo-ruleset boundary restores the compatibility.
    internal SamusPoseSetupSteps(
        GameplayAction held,
        GameplayAction newlyPressed,
        int frameCounter)
    {
        _playerActions = _clock = new DemoInputs(held, newlyPressed, frameCounter);
        // Demo-built instances always pass false for moonwalk, whatever the live setting is.
        _moonwalkEnabled = MoonwalkUnset;
    }

    private static bool MoonwalkUnset() => false;

    /// <summary>
    /// Only newly pressed actions reach the ordinary jump, so a button held from an earlier frame
    /// does not count as a fresh press here.
    /// </summary>
    internal void SetUpStartJump(SamusState samus, SamusPoseId targetPose)
    {
        SamusAerialPoseTransitions.ApplyOrdinaryJumpTransition(
            samus,
            targetPose,
            _playerActions.NewlyPressed);
    }

    /// <summary>
    /// Like the other posture setups below, this passes terrain and the current frame counter
    /// together, and the helper decides how to use them.
    /// </summary>
    internal void SetUpJumpFromCrouch(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusPosturePoseTransitions.ApplyCrouchJumpTransition(
            samus,
            terrain,
            targetPose,
            _clock.Counter);
    }

    /// <summary>
    /// Static because the damage-boost start needs no input, counter or moonwalk setting; the same
    /// holds for the other static SetUp methods.
    /// </summary>
    internal static void SetUpStartDamageBoost(SamusState samus, SamusPoseId targetPose)
    {
        SamusKnockbackMovement.ApplyDamageBoostTransition(samus, targetPose);
    }

    /// <summary>
    /// Uses the same helper as RespondReleaseDamageBoost, so entering a boost pose directly and
    /// falling back into one behave alike for the same newly pressed input.
    /// </summary>
    internal void SetUpJumpFromDamageBoost(SamusState samus, SamusPoseId targetPose)
    {
        SamusKnockbackMovement.ApplyDamageBoostPoseTransition(
            samus,
            targetPose,
            _playerActions.NewlyPressed);
    }

    internal static void SetUpStartMoonwalkTurnToSpinJump(SamusState samus)
    {
        SamusGroundedPoseTransitions.ApplyMoonwalkTurnToSpinJump(samus);
    }

    internal void SetUpChangeMoonwalkPose(SamusState samus, SamusPoseId targetPose)
    {
        SamusGroundedPoseTransitions.ApplyMoonwalkPoseChange(
            samus,
            targetPose,
            _moonwalkEnabled());
    }

    internal static void SetUpStartRunning(SamusState samus, SamusPoseId targetPose)
    {
        SamusGroundedPoseTransitions.StartRunning(samus, targetPose);
    }

    internal static void SetUpChangeGroundedAim(
        SamusState samus,
        SamusPoseId targetPose)
    {
        // Aim writes post-turn facing before reading the target so the output
        // vertical family matches the stance that just became committed.
        SamusGroundedPoseTransitions.ApplyGroundedAimTransition(samus, targetPose);
    }

    /// <summary>
    /// Ground turns read held actions (Current) rather than newly pressed ones, unlike the jump
    /// setups.
    /// </summary>
    internal void SetUpTurnOnGround(SamusState samus, SamusPoseId targetPose)
    {
        SamusGroundedPoseTransitions.ApplyGroundedTurn(
            samus,
            targetPose,
            _playerActions.Current);
    }

    internal void SetUpCrouchOrStand(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusPosturePoseTransitions.ApplyPostureTransition(
            samus,
            terrain,
            targetPose,
            _clock.Counter);
    }

    internal void SetUpStandFromCrouch(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusPosturePoseTransitions.ApplyDirectCrouchToStandingTransition(
            samus,
            terrain,
            targetPose,
            _clock.Counter);
    }

    internal void SetUpMorphOrUnmorph(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusPosturePoseTransitions.ApplyMorphTransition(
            samus,
            terrain,
            targetPose,
            _clock.Counter);
    }

    internal static void SetUpChangeBallPose(SamusState samus, SamusPoseId targetPose)
    {
        SamusPosturePoseTransitions.ApplyMorphBallPoseChange(samus, targetPose);
    }

    internal static void SetUpJumpSpringBall(SamusState samus, SamusPoseId targetPose)
    {
        SamusPosturePoseTransitions.ApplySpringBallJump(samus, targetPose);
    }

    internal void SetUpFallFromUnmorph(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusPosturePoseTransitions.ApplyUnmorphToFallingTransition(
            samus,
            terrain,
            targetPose,
            _clock.Counter);
    }

    /// <summary>
    /// Takes no target pose: the aerial-turn helper derives the result from the state, terrain and
    /// frame counter alone.
    /// </summary>
    internal void SetUpTurnInAir(SamusState samus, SamusTerrain terrain)
    {
        SamusAerialPoseTransitions.ApplyAerialTurn(samus, terrain, _clock.Counter);
    }

    internal static void SetUpChangeSpinDirection(
        SamusState samus,
        SamusPoseId targetPose)
    {
        SamusAerialPoseTransitions.ApplySpinJumpDirectionTransition(samus, targetPose);
    }

    /// <summary>
    /// Only this setup needs both the frame counter and newly pressed actions.
    /// </summary>
    internal void SetUpAimFromSpin(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusAerialPoseTransitions.ApplySpinOrWallJumpToNormalJumpTransition(
            samus,
            terrain,
            targetPose,
            _clock.Counter,
            _playerActions.NewlyPressed);
    }

    internal static void SetUpChangeAerialAim(SamusState samus, SamusPoseId targetPose)
    {
        SamusAerialPoseTransitions.ApplySameFacingAerialTransition(samus, targetPose);
    }

    internal void SetUpChangeCompactAerialPose(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusAerialPoseTransitions.ApplyCompactAerialTransition(
            samus,
            terrain,
            targetPose,
            _clock.Counter);
    }

    /// <summary>
    /// The launch direction is resolved against the facing read from targetPose, not from Samus's
    /// current pose, so it matches the facing being entered.
    /// </summary>
    internal static void SetUpAimShinespark(
        SamusState samus,
        SamusPoseId targetPose,
        ShinesparkLaunchDirection direction)
    {
        SamusAerialPoseTransitions.ApplyShinesparkDirectionTransition(
            samus,
            direction.For(SamusPoseMetadata.ReadFacingDirection(targetPose)));
    }

    internal static void SetUpChangeDraygonGrabbedPose(
        SamusState samus,
        SamusPoseId targetPose)
    {
        SamusPoseMetadata.ApplyDraygonGrabbedPoseChange(samus, targetPose);
    }

    internal void SetUpStandUpFromDraygonHold(
        SamusState samus,
        SamusPoseId targetPose,
        SamusTerrain terrain)
    {
        SamusPosturePoseTransitions.ApplyDraygonHoldStandUp(
            samus,
            terrain,
            targetPose,
            _clock.Counter);
    }

    /// <summary>
    /// Acts only when the fallback keeps the source pose; a null fallback never equals source, so
    /// it does nothing. The acceleration mode is reset before the running momentum is cancelled for
    /// the current facing.
    /// </summary>
    internal static void RespondStopKnockback(
        SamusState samus,
        SamusPoseId source,
        SamusPoseId? fallback)
    {
        if (fallback == source)
        {
            samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
            samus.HorizontalSpeed.CancelRunningMomentum(
                SamusPoseMetadata.ReadFacingDirection(samus));
        }
    }

    internal void RespondReleaseDamageBoost(
        SamusState samus,
        SamusPoseId source,
        SamusPoseId? fallback)
    {
        // Needs a non-null fallback that differs from source; a fallback equal to source leaves
        // the damage-boost state untouched.
        if (fallback is { } target && target != source)
        {
            SamusKnockbackMovement.ApplyDamageBoostPoseTransition(
                samus,
                target,
                _playerActions.NewlyPressed);
        }
    }

    internal static void RespondReturnToNeutralDraygonHold(
        SamusState samus,
        SamusPoseId? fallback)
    {
        // Any non-null fallback is applied, even one equal to the current pose.
        if (fallback is { } target)
        {
            SamusPoseMetadata.ApplyDraygonGrabbedPoseChange(samus, target);
        }
    }

    internal static void RespondSpinFromWallJump(
        SamusState samus,
        SamusPoseId? fallback)
    {
        // Only a fallback in the generic spin-jump family is applied; any other fallback, or none,
        // leaves the state as it is.
        if (fallback is { } target
            && SamusPoseTraits.IsIn(target, SamusPoseFamily.GenericSpinJump))
        {
            SamusAerialPoseTransitions.ApplySpinJumpDirectionTransition(samus, target);
            // Momentum is cleared only if the helper actually moved Samus into the target, so a
            // declined direction change keeps the current speed.
            if (samus.Pose == target)
            {
                samus.HorizontalSpeed.ClearHorizontalMomentum(
                    SamusPoseMetadata.ReadFacingDirection(samus));
            }
        }
    }

    /// <summary>
    /// Example: a fallback equal to source with DeceleratingFallbackHasMomentum true picks
    /// Decelerate; with it false, PreserveTerminalSlideAuthority. A fallback different from source,
    /// or null, changes nothing here.
    /// </summary>
    internal static void RespondDecelerateFallingBall(
        SamusControlFrame frame,
        SamusState samus,
        SamusPoseId source,
        SamusPoseId? fallback)
    {
        // A retained live authority may agree on any overlapped ancestor. If
        // the resolver/rules keep a different paused falling target live,
        // that target owns the next falling state instead.
        if (fallback == source)
        {
            samus.HorizontalSpeed.DecelerateForNoTransition(
                frame.DeceleratingFallbackHasMomentum
                    ? SamusMomentumResponse.Decelerate
                    : SamusMomentumResponse.PreserveTerminalSlideAuthority,
                SamusPoseMetadata.ReadFacingDirection(samus));
        }
    }

    /// <summary>
    /// Unlike the falling-ball case, a retained ball stops outright: momentum is cleared rather
    /// than decelerated.
    /// </summary>
    internal static void RespondStopBall(
        SamusState samus,
        SamusPoseId source,
        SamusPoseId? fallback)
    {
        if (fallback == source)
        {
            samus.HorizontalSpeed.ClearHorizontalMomentum(
                SamusPoseMetadata.ReadFacingDirection(samus));
        }
    }

    /// <summary>
    /// Runs for any non-null fallback, including one equal to the current pose. Momentum is cleared
    /// first, and then the ball pose change is applied.
    /// </summary>
    internal static void RespondStopRollingBall(
        SamusState samus,
        SamusPoseId? fallback)
    {
        if (fallback is { } target)
        {
            samus.HorizontalSpeed.ClearHorizontalMomentum(
                SamusPoseMetadata.ReadFacingDirection(samus));
            SamusPosturePoseTransitions.ApplyMorphBallPoseChange(samus, target);
        }
    }

    /// <summary>
    /// Three outcomes: a fallback equal to source decelerates the retained run; a different
    /// non-null fallback switches to accelerating and to standing; a null fallback does nothing.
    /// </summary>
    internal static void RespondStopRunning(
        SamusState samus,
        SamusPoseId source,
        SamusPoseId? fallback)
    {
        if (fallback == source)
        {
            // Releasing drives the same horizontal speed through the acceleration
            // curve, then finally restores ordinary standing geometry.
            DecelerateRetainedRun(samus);
            return;
        }

        // Only the fallback's presence matters here: ApplyRunningToStanding is not given its
        // value.
        if (fallback is not null)
        {
            samus.HorizontalSpeed.AccelerationMode =
                SamusAccelerationMode.Accelerating;
            SamusGroundedPoseTransitions.ApplyRunningToStanding(samus);
        }
    }

    /// <summary>
    /// Same three-way split as RespondStopRunning, except a different fallback is entered through
    /// the grounded aim transition with that fallback as the target.
    /// </summary>
    internal static void RespondStopAimedRunning(
        SamusState samus,
        SamusPoseId source,
        SamusPoseId? fallback)
    {
        if (fallback == source)
        {
            // The pose keeps one stable aim axis; directions remain as in the
            // ordinary run state while the retained terminal responses apply.
            DecelerateRetainedRun(samus);
            return;
        }

        if (fallback is { } target)
        {
            samus.HorizontalSpeed.AccelerationMode =
                SamusAccelerationMode.Accelerating;
            SamusGroundedPoseTransitions.ApplyGroundedAimTransition(samus, target);
        }
    }

    /// <summary>
    /// An instance method, unlike most responders, because it reads the moonwalk setting from the
    /// delegate.
    /// </summary>
    internal void RespondStopMoonwalk(SamusState samus, SamusPoseId? fallback)
    {
        if (fallback is { } target)
        {
            SamusGroundedPoseTransitions.ApplyMoonwalkPoseChange(
                samus,
                target,
                _moonwalkEnabled());
        }
    }

    internal static void RespondLowerGroundedAim(
        SamusState samus,
        SamusPoseId? fallback)
    {
        if (fallback is { } target)
        {
            SamusGroundedPoseTransitions.ApplyGroundedAimTransition(samus, target);
        }
    }

    internal static void RespondAbandonAimedCrouchingTurn(
        SamusControlFrame frame,
        SamusState samus,
        SamusPoseId source,
        SamusPoseId? fallback)
    {
        // All three must hold: input chose no pose, no earlier step has moved Samus off source,
        // and a fallback exists. If any one fails, the turn is left as it is.
        if (frame.InputChoseNoPose
            && samus.Pose == source
            && fallback is { } target)
        {
            /*
             * No new direction exists to carry through, so the stance already
             * selected by the still-live turn is made concrete rather than
             * reinterpreted as the retained pose's stale opposite-facing slot.
             */
            SamusGroundedPoseTransitions.TurnAimedCrouchingForNoTransition(
                samus,
                target);
        }
    }

    /// <summary>
    /// Takes no fallback. It finishes the turn only when input chose no pose and Samus is still in
    /// source.
    /// </summary>
    internal static void RespondStopTurn(
        SamusControlFrame frame,
        SamusState samus,
        SamusPoseId source)
    {
        if (frame.InputChoseNoPose && samus.Pose == source)
        {
            SamusGroundedPoseTransitions.TurnForNoTransition(samus);
        }
    }

    /// <summary>
    /// Horizontal release inside the compatibility's distinct turn window
    /// chooses the same retained-ancestor contract as an ordinary normal-jump
    /// release, without confusing it with a natural turn finishing.
    /// </summary>
    internal static void RespondContinueNormalJump(
        SamusControlFrame frame,
        SamusState samus,
        SamusPoseId? fallback)
    {
        // Here the name source holds the fallback value. The pose changes only when it differs
        // from the current pose, but deceleration runs for every non-null fallback.
        if (fallback is { } source)
        {
            if (source != samus.Pose)
            {
                SamusAerialPoseTransitions.ApplySameFacingAerialTransition(
                    samus,
                    source);
            }

            // Facing is read after the possible pose change, so deceleration follows the facing of
            // the pose just applied.
            samus.HorizontalSpeed.DecelerateForNoTransition(
                frame.DeceleratingFallbackHasMomentum
                    ? SamusMomentumResponse.Decelerate
                    : SamusMomentumResponse.PreserveTerminalSlideAuthority,
                SamusPoseMetadata.ReadFacingDirection(samus));
        }
    }

    internal static void RespondLowerAerialAim(
        SamusState samus,
        SamusPoseId? fallback)
    {
        var target = fallback;
        // Nothing happens when the fallback is null or already the current pose, and unlike
        // RespondContinueNormalJump no momentum is touched.
        if (target is { } lowerTarget && lowerTarget != samus.Pose)
        {
            /*
             * Usually a lower aim and its fallback share one vertical family.
             * The rare family-changing fallback still begins from the retained
             * stance, so only retained walls and riding conditions travel.
             */
            SamusAerialPoseTransitions.ApplySameFacingAerialTransition(
                samus,
                lowerTarget);
        }
    }

    /// <summary>
    /// Always uses Decelerate, unlike the falling-ball and normal-jump responders, which choose the
    /// response from the frame's momentum flag.
    /// </summary>
    private static void DecelerateRetainedRun(SamusState samus)
    {
        samus.HorizontalSpeed.DecelerateForNoTransition(
            SamusMomentumResponse.Decelerate,
            SamusPoseMetadata.ReadFacingDirection(samus));
    }
}
