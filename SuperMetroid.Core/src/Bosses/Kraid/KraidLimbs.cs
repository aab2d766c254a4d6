/*
 * Drives Kraid's arm and foot parts and, through them, the body's movement during the fight. The
 * arm and foot each follow the body's position every update, hide when outside the camera's view,
 * and play animations whose cues shift the body, shake the room, play footsteps or pick follow-up
 * segments. The foot main routine is a phase machine: a first phase of lunging left and retreating
 * right, then a second phase of walking to random targets. Most first-phase foot states first
 * check whether growth should begin, and if it does they stop that update's work. Two-phase
 * changes rely on PhaseWait and ThinkWait timers that the phases set and count down.
 */
using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal sealed partial class KraidLimbs
{
    /// <summary>
    /// Used only to ask the room's boss services whether the area boss is already defeated.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly RoomEarthquake _earthquake;
    /// <summary>
    /// Source of Kraid sound requests and of the random numbers used to choose walk targets.
    /// </summary>
    private readonly KraidEncounterAccess _access;

    internal KraidLimbs(EnemyRoomBinding room, RoomEarthquake earthquake, KraidEncounterAccess access)
    {
        _room = room;
        _earthquake = earthquake;
        _access = access;
    }

    /// <summary>
    /// Sets up the arm when the room loads; if the area boss is already defeated, the arm is marked
    /// dead and no animation starts, and the state comes back unchanged either way.
    /// </summary>
    internal KraidEnemyState InitializeKraidArm(RoomEnemyPlace arm, KraidEnemyState state)
    {
        Ensure.NotNull(state);
        if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaBoss))
        {
            KraidEncounterAccess.MarkKraidPartDead(arm);
            return state;
        }
        // Copies the body's shading so the arm is drawn to match it.
        arm.Shading = state.Parts.Body.Shading;
        state.ArmState.StartAnimation(KraidPartSegment.ArmRisingOrSinking);
        return state;
    }

    internal KraidEnemyState InitializeKraidFoot(RoomEnemyPlace foot, KraidEnemyState state)
    {
        Ensure.NotNull(state);
        if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaBoss))
        {
            KraidEncounterAccess.MarkKraidPartDead(foot);
            return state;
        }
        // The foot starts in Resting, so RunKraidFootMain does nothing for it until some other
        // code moves it to another phase.
        foot.Shading = state.Parts.Body.Shading;
        state.FootState.StartAnimation(KraidPartSegment.FootInitial);
        state.FootState.Phase = KraidFootPhase.Resting;
        return state;
    }

    /// <summary>
    /// Runs one animation step for an arm or foot, and only on updates where the limb's animation
    /// clock expires.
    /// </summary>
    internal void AdvanceKraidPartAnimation(KraidAnimatedPartState partState)
    {
        RoomEnemyPlace limb = partState.Place;
        if (!limb.AnimationClock.Expire())
        {
            return;
        }

        // Playback is a property, so it is copied to a local to be passed by ref and then written
        // back; skipping the write-back would lose the step's progress.
        AnimationPlayback<KraidPartSegment> playback = partState.Playback;
        EnemyAnimationPlayback.Play<KraidPartSegment, KraidPartPose, KraidPartCue>(limb, KraidAnimations.Segments,
            ref playback, partState.Show, ApplyKraidPartCue);
        partState.Playback = playback;

        // Adapts the cue handler to playback: a cue that names a next segment becomes a
        // continuation into that segment, and any other cue yields no continuation.
        AnimationContinuation<KraidPartSegment>? ApplyKraidPartCue(KraidPartCue cue)
        {
            if (this.ApplyKraidPartCue(partState.Kraid, cue) is KraidPartSegment next)
            {
                return partState.ContinueWith(next);
            }

            return null;
        }
    }

    /// <summary>
    /// Applies one animation cue to the shared Kraid state and returns a segment to switch to,
    /// which only SlowArmBelowHalfHealth can do; an unknown cue throws.
    /// </summary>
    private KraidPartSegment? ApplyKraidPartCue(KraidEnemyState state, KraidPartCue cue)
    {
        RoomEnemyPlace body = state.Parts.Body;
        switch (cue)
        {
            case KraidPartCue.RaiseBody:
                // Positions are changed by whole units, so moving up one and later down one
                // returns the body to its starting height.
                body.Position = body.Position.WithWholeY(body.Position.Y.Whole - 1);
                return null;
            case KraidPartCue.LowerBodyAndShake:
                body.Position = body.Position.WithWholeY(body.Position.Y.Whole + 1);
                // Starts a light vertical shake with 10 as its length argument, the slot where the
                // growth shake passes its update count.
                _earthquake.Start(new EarthquakeShake(
                    EarthquakeStrength.Light,
                    EarthquakeDirection.Vertical,
                    EarthquakeReach.RoomBlocks), 10);
                return null;
            case KraidPartCue.StepSound:
                _access.RequestKraidSound(KraidSoundDefinitions.Footstep);
                return null;
            case KraidPartCue.StepLeft:
                // Each step moves the body 3 whole units, so a walk reaches its target in steps of
                // 3 and may pass it; the walk phases below snap it back to the target.
                body.Position = body.Position.WithWholeX(body.Position.X.Whole - 3);
                return null;
            case KraidPartCue.StepRight:
                body.Position = body.Position.WithWholeX(body.Position.X.Whole + 3);
                return null;
            case KraidPartCue.SlowArmBelowHalfHealth:
                return SelectKraidArmSpeedAnimation(state);
            case KraidPartCue.ArmSwingBegins:
                state.ArmState.BeginSwing();
                return null;
            case KraidPartCue.ArmReachesPause:
                state.ArmState.ReachPause();
                return null;
            case KraidPartCue.WalkReachesEnd:
                state.FootState.ReachWalkEnd();
                return null;
            case KraidPartCue.WalkPlaysOn:
                state.FootState.PlayWalkOn();
                return null;
            default:
                throw new ArgumentOutOfRangeException(nameof(cue), cue, "Undefined Kraid part cue.");
        }
    }

    /// <summary>
    /// Counts down the thinking wait for the fight; when it runs out, the fight switches to the
    /// mouth-open reaction and the head starts roaring with the stored head hold.
    /// </summary>
    internal static void RunKraidSecondPhaseThinking(KraidEnemyState state, KraidStageRun.Fighting fight)
    {
        if (state.ThinkingWait.StepRunsOut())
        {
            fight.Phase = KraidFightPhase.MouthOpenReaction;
            fight.Head.Start(KraidHeadSegment.Roar, state.HeadHold);
        }
    }

    /// <summary>
    /// Starts growth once body health drops below the seven-eighths mark while the body is in its
    /// fighting run; returns true when it starts so callers stop that update's foot work.
    /// </summary>
    internal bool TryBeginKraidGrowth(RoomEnemyPlace body, KraidEnemyState state)
    {
        if (body.Health >= state.SevenEighthsHealth ||
            state.BodyState.Run is not KraidStageRun.Fighting fight)
        {
            return false;
        }

        fight.Phase = KraidFightPhase.HeadAnimationBeforeGrowth;
        // Holds the body's phase for the fixed number of growth head-animation updates while a
        // medium vertical shake runs.
        state.BodyState.PhaseWait.LastFor(KraidArenaDefinitions.GrowthHeadAnimationUpdates);
        fight.Head.ResumeRoarForGrowth(state.HeadHold);
        _earthquake.Start(new EarthquakeShake(
            EarthquakeStrength.Medium,
            EarthquakeDirection.Vertical,
            EarthquakeReach.RoomBlocks), KraidArenaDefinitions.GrowthShakeUpdates);
        // Resets foot and arm to their resting animations, hides every lint and makes the arm
        // ignore Samus for contact.
        state.FootState.StartAnimation(KraidPartSegment.FootInitial);
        state.FootState.Phase = KraidFootPhase.Resting;
        RoomEnemyPlace arm = state.Parts.Arm;
        state.ArmState.StartAnimation(KraidPartSegment.ArmNormal);
        foreach (RoomEnemyPlace lint in state.Parts.Lints)
        {
            lint.Presence = lint.Presence.With(EnemyPresence.Hidden);
        }
        arm.Contact = arm.Contact.With(EnemyContact.IgnoresSamus);

        return true;
    }

    /// <summary>
    /// Switches the arm to the slow segment only when body health is below half and the arm is
    /// swinging normally; otherwise the current animation goes on.
    /// </summary>
    private static KraidPartSegment? SelectKraidArmSpeedAnimation(KraidEnemyState state)
    {
        if (state.Parts.Body.Health >= state.HalfHealth || !state.ArmState.SwingsNormally)
        {
            return null;
        }

        return KraidPartSegment.ArmSlow;
    }

    /// <summary>
    /// Pins the arm to the body plus a fixed offset each update, so the arm never drifts from the
    /// body.
    /// </summary>
    internal static void RunKraidArmMain(RoomEnemyPlace arm, KraidEnemyState state, int cameraY)
    {
        RoomEnemyPlace body = state.Parts.Body;
        arm.Position = arm.Position.WithWhole(
            body.Position.Whole + KraidArenaDefinitions.ArmOffset);
        ShowWithinGameplayView(arm, cameraY);
        // While any mouth reopen is pending, the arm's animation clock is held, freezing its
        // swing.
        if (state.PendingMouthReopens != 0)
        {
            arm.AnimationClock.Suspend();
        }
        else
        {
            arm.AnimationClock.Resume();
        }
    }

    /// <summary>
    /// Pins the foot to the body, updates its visibility, then runs one step of the current foot
    /// phase; an undefined phase throws.
    /// </summary>
    internal void RunKraidFootMain(RoomEnemyPlace foot, KraidFootState part, int cameraY)
    {
        KraidEnemyState state = part.Kraid;
        RoomEnemyPlace body = part.Kraid.Parts.Body;
        foot.Position = foot.Position.WithWhole(
            body.Position.Whole + KraidArenaDefinitions.FootOffset);
        ShowWithinGameplayView(foot, cameraY);
        switch (part.Phase)
        {
            case KraidFootPhase.Resting:
                return;
            case KraidFootPhase.FirstPhaseThinking:
                if (TryBeginKraidGrowth(body, state))
                {
                    return;
                }

                // Thinking lasts for the PhaseWait set when the retreat ends, then moves to
                // preparing the lunge.
                if (part.PhaseWait.StepRunsOut())
                {
                    part.Phase = KraidFootPhase.PrepareFirstPhaseLunge;
                }

                return;
            case KraidFootPhase.PrepareFirstPhaseLunge:
                PrepareKraidFirstPhaseLunge(body, part);
                return;
            case KraidFootPhase.FirstPhaseLunge:
                RunKraidFirstPhaseLunge(body, foot, part);
                return;
            case KraidFootPhase.WaitBeforeRetreat:
                if (part.PhaseWait.StepRunsOut())
                {
                    part.Phase = KraidFootPhase.FirstPhaseRetreat;
                    state.FootState.StartAnimation(KraidPartSegment.FootWalkingBackward);
                }

                return;
            case KraidFootPhase.WaitBeforeSecondPhase:
                if (part.PhaseWait.StepRunsOut())
                {
                    part.Phase = KraidFootPhase.SecondPhaseInitialize;
                }

                return;
            case KraidFootPhase.FirstPhaseRetreat:
                RunKraidFirstPhaseRetreat(body, part);
                return;
            case KraidFootPhase.SecondPhaseWalkToStart:
                RunKraidSecondPhaseWalkToStart(body, part);
                return;
            case KraidFootPhase.SecondPhaseInitialize:
                // Enters the second phase by walking right toward the fixed starting X with 180
                // think updates queued for the next thinking step.
                SetKraidWalking(part, KraidMovementChoices.StartingX, 180, HorizontalDirection.Right);
                return;
            case KraidFootPhase.SecondPhaseThinking:
                RunKraidSecondPhaseThinking(body, part);
                return;
            case KraidFootPhase.SecondPhaseWalkingRight:
                RunKraidSecondPhaseWalkingRight(body, part);
                return;
            case KraidFootPhase.SecondPhaseWalkingLeft:
                RunKraidSecondPhaseWalkingLeft(body, part);
                return;
            default:
                throw new ArgumentOutOfRangeException(nameof(part), part.Phase, "Undefined Kraid foot phase.");
        }
    }

    /// <summary>
    /// A limb is visible when its Y is at or below the camera and less than 224 below it: with
    /// cameraY 100, Y 323 shows and Y 324 hides.
    /// </summary>
    private static void ShowWithinGameplayView(RoomEnemyPlace limb, int cameraY)
    {
        bool visible = limb.Position.Y.Whole >= cameraY && limb.Position.Y.Whole - cameraY < 224;
        limb.Presence = visible
            ? limb.Presence.Without(EnemyPresence.Hidden)
            : limb.Presence.With(EnemyPresence.Hidden);
    }

    /// <summary>
    /// Waits until the arm has reached its pause before starting the arm and foot lunge animations
    /// together.
    /// </summary>
    private void PrepareKraidFirstPhaseLunge(RoomEnemyPlace body, KraidFootState part)
    {
        KraidEnemyState state = part.Kraid;
        if (TryBeginKraidGrowth(body, state))
        {
            return;
        }

        if (state.ArmState.YetToPause)
        {
            return;
        }

        state.ArmState.StartAnimation(KraidPartSegment.ArmDyingOrPreparingToLunge);
        state.FootState.StartAnimation(KraidPartSegment.FootLungeForward);
        part.Phase = KraidFootPhase.FirstPhaseLunge;
    }

    private void RunKraidFirstPhaseLunge(RoomEnemyPlace body, RoomEnemyPlace foot, KraidFootState part)
    {
        if (TryBeginKraidGrowth(body, part.Kraid))
        {
            return;
        }

        // Clamps the lunge so the body's X never goes below 92.
        if (body.Position.X.Whole < 92)
        {
            body.Position = body.Position.WithWholeX(92);
        }

        if (!part.ShowsWalkEnd)
        {
            return;
        }

        // At X 92 the lunge ends with a one-update wait before retreat; otherwise the lunge
        // animation restarts for another stride.
        if (body.Position.X.Whole == 92)
        {
            part.Phase = KraidFootPhase.WaitBeforeRetreat;
            part.PhaseWait.LastFor(1);
            part.SetAnimation(KraidPartSegment.FootNeutral);
        }
        else
        {
            part.SetAnimation(KraidPartSegment.FootLungeForward);
        }

        // Runs each time the walk end is shown, after either branch, so the newly set segment
        // plays on the next update.
        foot.AnimationClock.StepOnNextUpdate();
    }

    private void RunKraidFirstPhaseRetreat(RoomEnemyPlace body, KraidFootState part)
    {
        KraidEnemyState state = part.Kraid;
        if (TryBeginKraidGrowth(body, state))
        {
            return;
        }

        // Clamps the retreat so the body's X never goes above 176.
        if (body.Position.X.Whole >= 176)
        {
            body.Position = body.Position.WithWholeX(176);
        }

        if (!part.ShowsWalkEnd)
        {
            return;
        }

        // Back at 176, arm and foot return to normal and the foot thinks for 300 updates before
        // the next lunge.
        if (body.Position.X.Whole == 176)
        {
            state.ArmState.StartAnimation(KraidPartSegment.ArmNormal);
            state.FootState.StartAnimation(KraidPartSegment.FootNeutral);
            part.Phase = KraidFootPhase.FirstPhaseThinking;
            part.PhaseWait.LastFor(300);
        }
        else
        {
            state.FootState.StartAnimation(KraidPartSegment.FootWalkingBackward);
        }
    }

    private static void RunKraidSecondPhaseWalkToStart(RoomEnemyPlace body, KraidFootState part)
    {
        int target = part.Kraid.WalkTargetX;
        // The body is still short of a target to its right, so this returns and lets the animation
        // keep moving it; if it has passed the target it is snapped back.
        if (target != body.Position.X.Whole)
        {
            if (target >= body.Position.X.Whole)
            {
                return;
            }

            body.Position = body.Position.WithWholeX(target);
        }

        if (!part.ShowsWalkEnd)
        {
            return;
        }

        // After reaching the start, the foot waits 180 updates, then the next phase starts the
        // first second-phase walk.
        part.Phase = KraidFootPhase.WaitBeforeSecondPhase;
        part.PhaseWait.LastFor(180);
        part.StartAnimation(KraidPartSegment.FootNeutral);
    }

    /// <summary>
    /// Once the think wait runs out, picks a new target X and think time from the current X and a
    /// random number, and walks toward it.
    /// </summary>
    internal void RunKraidSecondPhaseThinking(RoomEnemyPlace body, KraidFootState part)
    {
        if (part.ThinkWait.StepKeepsRunning())
        {
            return;
        }

        var (targetX, thinkUpdates) = KraidMovementChoices.Select(
            body.Position.X.Whole, _access.ReadKraidRandomNumber());
        SetKraidWalking(part, targetX, thinkUpdates,
            targetX < body.Position.X.Whole ? HorizontalDirection.Left : HorizontalDirection.Right);
    }

    /// <summary>
    /// Stores the target and think time, then picks the phase and animation: left uses the forward
    /// walk and right uses the backward walk.
    /// </summary>
    private static void SetKraidWalking(KraidFootState part, int targetX, int thinkUpdates, HorizontalDirection direction)
    {
        part.Kraid.WalkTargetX = targetX;
        part.ThinkWait.LastFor(thinkUpdates);
        switch (direction)
        {
            case HorizontalDirection.Left:
                part.Phase = KraidFootPhase.SecondPhaseWalkingLeft;
                part.StartAnimation(KraidPartSegment.FootWalkingForward);
                return;
            case HorizontalDirection.Right:
                part.Phase = KraidFootPhase.SecondPhaseWalkingRight;
                part.StartAnimation(KraidPartSegment.FootWalkingBackward);
                return;
            default:
                throw new ArgumentOutOfRangeException(nameof(direction), direction, "Undefined walk direction.");
        }
    }

    private static void RunKraidSecondPhaseWalkingRight(RoomEnemyPlace body, KraidFootState part)
    {
        int target = part.Kraid.WalkTargetX;
        if (target != body.Position.X.Whole)
        {
            // Still left of the target: this returns and the walk goes on; having passed it, the
            // body snaps back, e.g. target 180 with X 182 becomes 180.
            if (target >= body.Position.X.Whole)
            {
                return;
            }

            body.Position = body.Position.WithWholeX(target);
        }

        // Thinking resumes only when the walk end shows, so an overshoot waits for the stride to
        // finish.
        if (part.ShowsWalkEnd)
        {
            part.Phase = KraidFootPhase.SecondPhaseThinking;
            part.StartAnimation(KraidPartSegment.FootNeutral);
        }
    }

    private static void RunKraidSecondPhaseWalkingLeft(RoomEnemyPlace body, KraidFootState part)
    {
        int target = part.Kraid.WalkTargetX;
        // Still right of the target, the forward walk restarts at each walk end to take another
        // stride.
        if (target < body.Position.X.Whole)
        {
            if (part.ShowsWalkEnd)
            {
                part.StartAnimation(KraidPartSegment.FootWalkingForward);
            }
        }
        else
        {
            // At or past the target, the body snaps to it, e.g. target 100 with X 98 becomes 100,
            // and thinking resumes at the walk end.
            body.Position = body.Position.WithWholeX(target);
            if (part.ShowsWalkEnd)
            {
                part.Phase = KraidFootPhase.SecondPhaseThinking;
                part.StartAnimation(KraidPartSegment.FootNeutral);
            }
        }
    }
}
