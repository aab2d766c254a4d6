/*
 * Runs Mother Brain's sequence after the baby drains her, as a chain of phases that Run dispatches
 * through a static table keyed on the late-fight state's DrainedPhase. Each phase method acts on
 * the shared encounter state and, once its condition is met, sets DrainedPhase so the next Run
 * call reaches the next method. The painful walk is reset in RegainBalance, stepped in
 * StaggerWhileFiringBeam and finished in FinishStaggering, all sharing one stage cursor. The chain
 * ends by greying her out and switching her to the second-phase form.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.MotherBrain;

// The painful stagger, the slump and the greying out once the baby has drained her.
internal sealed partial class MotherBrainDrainedByBabyPhases : IStateGraphNode
{
    /// <summary>
    /// Shared late-fight state; the phases read and write DrainedPhase, RevivalPhase and the
    /// encounter through it.
    /// </summary>
    private readonly MotherBrainLateFightState _state;
    /// <summary>
    /// Null until PhaseSteps is first read, then built once and shared by every instance.
    /// </summary>
    private static IdentityTable<MotherBrainDrainedPhase, Func<MotherBrainDrainedByBabyPhases, MotherBrainRainbowBeamStepRequests, bool>>? _phaseSteps;
    private MotherBrainEnemyState Encounter => _state.Encounter;
    /// <summary>
    /// Cursor into the walk's stages; a null Following marks the last stage.
    /// </summary>
    internal ListStep<MotherBrainStaggerStage> PainfulWalkingStage { get; set; } = ListStep<MotherBrainStaggerStage>.FirstOf(MotherBrainPainfulWalkingDefinitions.Stages);
    internal MotherBrainDrainedByBabyPhases(MotherBrainLateFightState state) => _state = state;

    public MotherBrainWalkSpeed PainfulWalkingSpeed { get; internal set; }
    /// <summary>
    /// Null while she is walking toward the stage's boundary; set once a walk request reports
    /// arrival.
    /// </summary>
    internal BossCountdown? PainfulWalkingPause { get; set; }

    // One stage of the walk at a time: walk to the boundary, then pause. True once the last stage's pause has run out.
    internal bool StepPainfulWalking()
    {
        if (PainfulWalkingPause is { } PainfulWalkingCountdown)
        {
            // Returns false on every update the pause is still counting.
            if (!PainfulWalkingCountdown.StepRunsOut()) return false;
            PainfulWalkingPause = null;
            // When the last stage's pause ends, this returns true and the cursor stays on the last
            // stage.
            if (PainfulWalkingStage.Following is not { } Following) return true;
            // Advancing with the pause cleared makes the next call start walking the new stage.
            PainfulWalkingStage = Following;
            return false;
        }
        var stage = PainfulWalkingStage.Entry;
        // Forward stages pass 72 and backward stages pass 40; only when the request returns true
        // does the stage's pause begin.
        if (WalksForward(PainfulWalkingStage) ? _state.RequestWalkForward(72, PainfulWalkingSpeed)
                : _state.RequestWalkBackward(40, PainfulWalkingSpeed))
            PainfulWalkingPause = BossCountdown.Lasting(stage.PauseUpdates);
        return false;
    }

    private static bool WalksForward(ListStep<MotherBrainStaggerStage> stage) => stage.Entry.Direction == MotherBrainStaggerDirection.Forward;

    // She raises both necks and turns her head, then holds for forty-nine updates before regaining her balance.
    internal bool RecoilFromBaby()
    {
        Encounter.Form = MotherBrainForm.DrainedByBabyMetroid;
        Encounter.LowerNeckMovement = MotherBrainNeckMovement.Raise;
        Encounter.UpperNeckMovement = MotherBrainNeckMovement.Raise;
        Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.TakenAback;
        // The 49-update timer set below is counted down by RegainBalance.
        _state.DrainedPhase = MotherBrainDrainedPhase.RegainBalance;
        Encounter.PhaseTimer.LastFor(49);
        return true;
    }

    internal bool RegainBalance(MotherBrainRainbowBeamStepRequests requests)
    {
        // Rainbow colours are requested on every update of this phase, not only when it ends.
        requests.Start(MotherBrainStepEffect.RainbowColours);
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            // Resetting the cursor, speed and pause makes the stagger start from the first stage's
            // walk.
            PainfulWalkingStage = ListStep<MotherBrainStaggerStage>.FirstOf(MotherBrainPainfulWalkingDefinitions.Stages);
            PainfulWalkingSpeed = MotherBrainWalkSpeed.ReallyFast;
            PainfulWalkingPause = null;
            Encounter.LowerNeckMovement = MotherBrainNeckMovement.BobDown;
            Encounter.UpperNeckMovement = MotherBrainNeckMovement.BobUp;
            _state.DrainedPhase = MotherBrainDrainedPhase.FiringRainbowBeam;
        }
        return false;
    }

    // Each stage of the walk sets her speed and neck turn; the stage that marks the beam running out ends the beam.
    internal bool StaggerWhileFiringBeam(MotherBrainRainbowBeamStepRequests requests)
    {
        // Restarting the shake only when it has stopped lets a running shake finish instead of
        // being reset each update.
        if (!Encounter.BrainShake.IsShaking) Encounter.BrainShake.ShakeFor(MotherBrainFightDefinitions.BrainShakeUpdates);
        requests.Start(MotherBrainStepEffect.RainbowColours);
        // The result is ignored here; progress is read back from the cursor on the next lines.
        StepPainfulWalking();
        var stage = PainfulWalkingStage.Entry;
        // StepPainfulWalking has already run this update, so the stage's speed takes effect on the
        // next walk request.
        PainfulWalkingSpeed = stage.Speed;
        Encounter.NeckTurnPerUpdate = stage.NeckTurn;
        // The walk is not reset here; FinishStaggering carries on stepping the same stages from
        // this one.
        if (stage.BeamRunsOut)
        {
            _state.RainbowBeamSoundPlaying = false;
            _state.DrainedPhase = MotherBrainDrainedPhase.RainbowBeamRunOut;
            requests.Start(MotherBrainStepEffect.DrainedBeamRanOut);
            requests.Start(MotherBrainStepEffect.RainbowBeamSound);
        }
        return false;
    }

    internal bool FinishStaggering()
    {
        // Keeps walking at the last stage's speed until the final pause ends.
        if (!StepPainfulWalking())
            return false;
        Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Slow;
        Encounter.LowerNeckMovement = MotherBrainNeckMovement.Raise;
        Encounter.UpperNeckMovement = MotherBrainNeckMovement.Raise;
        // Her head switches to the dying drool.
        _state.SetHeadAnimation(MotherBrainHeadSegment.DyingDrool);
        _state.DrainedPhase = MotherBrainDrainedPhase.MoveToBackOfRoom;
        return true;
    }

    internal bool RetreatToBackOfRoom()
    {
        // Walks backward to 40 at ReallySlow; only the upper neck is stopped here, so the next
        // phase waits on the lower neck too.
        if (_state.RequestWalkBackward(40, MotherBrainWalkSpeed.ReallySlow))
        {
            _state.DrainedPhase = MotherBrainDrainedPhase.SlumpOnceNeckIsRaised;
            Encounter.UpperNeckMovement = MotherBrainNeckMovement.None;
            return true;
        }
        return false;
    }

    internal bool SlumpOnceNeckIsRaised()
    {
        // Once both necks have stopped, the drool stops for good; she crouches once her pose is back to zero.
        if (Encounter.LowerNeckMovement == MotherBrainNeckMovement.None && Encounter.UpperNeckMovement == MotherBrainNeckMovement.None)
        {
            Encounter.DroolGenerationEnabled = false;
            // Returns false every call; progress comes only from the DrainedPhase change below.
            if (Encounter.Pose != 0) return false;
            _state.SetBodyAnimation(MotherBrainBodySegment.CrouchFast);
            _state.DrainedPhase = MotherBrainDrainedPhase.WaitBeforeGreying;
            // StartGreying counts down these 65 updates before greying begins.
            Encounter.PhaseTimer.LastFor(65);
        }
        return false;
    }

    internal bool StartGreying()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            // Greying starts after a further 17 updates, stepped in GreyOut.
            Encounter.DrainedGreying.StartAfter(17);
            _state.DrainedPhase = MotherBrainDrainedPhase.TransitionToGrey;
            return true;
        }
        return false;
    }

    internal bool GreyOut(MotherBrainRainbowBeamStepRequests requests)
    {
        // Each frame the greying yields goes to the requests; a null step that is not yet over,
        // such as during the delay, does nothing.
        if (Encounter.DrainedGreying.Step() is { } Frame)
            requests.DrainColourImage = Frame;
        else if (Encounter.DrainedGreying.IsOver)
        {
            // The head is given 36000 health as she becomes a grey corpse ready for the revival
            // phases.
            Encounter.Head.Health = 36000;
            _state.Phase2CorpseState = MotherBrainPhase2CorpseState.Corpse;
            Encounter.SmallPurpleBreathGenerationEnabled = false;
            Encounter.Form = MotherBrainForm.SecondPhase;
            _state.RevivalPhase = MotherBrainRevivalPhase.InanimateGrey;
        }
        return false;
    }

    private static IdentityTable<MotherBrainDrainedPhase, Func<MotherBrainDrainedByBabyPhases, MotherBrainRainbowBeamStepRequests, bool>> PhaseSteps =>
        _phaseSteps ??= new IdentityTable<MotherBrainDrainedPhase, Func<MotherBrainDrainedByBabyPhases, MotherBrainRainbowBeamStepRequests, bool>>(
            new Dictionary<MotherBrainDrainedPhase, Func<MotherBrainDrainedByBabyPhases, MotherBrainRainbowBeamStepRequests, bool>>
            {
                [MotherBrainDrainedPhase.TakenAback] = (phases, requests) => phases.RecoilFromBaby(),
                [MotherBrainDrainedPhase.RegainBalance] = (phases, requests) => phases.RegainBalance(requests),
                [MotherBrainDrainedPhase.FiringRainbowBeam] = (phases, requests) => phases.StaggerWhileFiringBeam(requests),
                [MotherBrainDrainedPhase.RainbowBeamRunOut] = (phases, requests) => phases.FinishStaggering(),
                [MotherBrainDrainedPhase.MoveToBackOfRoom] = (phases, requests) => phases.RetreatToBackOfRoom(),
                [MotherBrainDrainedPhase.SlumpOnceNeckIsRaised] = (phases, requests) => phases.SlumpOnceNeckIsRaised(),
                [MotherBrainDrainedPhase.WaitBeforeGreying] = (phases, requests) => phases.StartGreying(),
                [MotherBrainDrainedPhase.TransitionToGrey] = (phases, requests) => phases.GreyOut(requests),
            });

    /// <summary>
    /// The selected phase method's result is returned unchanged.
    /// </summary>
    internal bool Run(MotherBrainRainbowBeamStepRequests requests) => PhaseSteps[_state.DrainedPhase](this, requests);
}
