/*
 * Drives Mother Brain's revival from grey corpse to attacking the baby, one step per Run call. Run
 * picks a handler from the RevivalPhase kept on the shared late-fight state, and each handler
 * either waits or writes the next phase back to that state. Waiting phases share the encounter's
 * single PhaseTimer: the phase before arms it with LastFor, and the waiting phase polls
 * StepRunsOut. The baby attack then alternates between attacking and cooling down.
 */
using SuperMetroid.Core.Enemies.SpacePirates;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainRevivalPhases : IStateGraphNode
{
    /// <summary>
    /// Shared with the rest of the late fight; every phase change made here is written to its
    /// RevivalPhase, which Run reads on its next call.
    /// </summary>
    private readonly MotherBrainLateFightState _state;

    private MotherBrainEnemyState Encounter => _state.Encounter;

    internal MotherBrainRevivalPhases(MotherBrainLateFightState state)
    {
        _state = state;
    }

    /// <summary>
    /// Reset to zero when the neck starts bobbing for the baby attack; nothing in this class
    /// increments it.
    /// </summary>
    public int BabyMetroidAttackCounter { get; internal set; }

    internal bool LieInanimate()
    {
        _state.RevivalPhase = MotherBrainRevivalPhase.ShowSignsOfLife;
        // ShowSignsOfLife counts this 769 down; this handler itself runs only once, since it moves
        // on immediately.
        Encounter.PhaseTimer.LastFor(769);

        return false;
    }

    internal bool ShowSignsOfLife()
    {
        if (!Encounter.PhaseTimer.StepRunsOut())
        {
            return false;
        }

        Encounter.SmallPurpleBreathGenerationEnabled = true;
        Encounter.DroolGenerationEnabled = true;
        _state.RevivalPhase = MotherBrainRevivalPhase.TransitionFromGrey;
        Encounter.RevivalFromGrey.StartAfter(225);

        return true;
    }

    internal bool RegainColour(MotherBrainRainbowBeamStepRequests requests)
    {
        // Each fade step hands its colour image to the caller through requests; the phase advances
        // only once Step yields nothing and the fade reports IsOver, so a step with no image
        // before the end just waits.
        if (Encounter.RevivalFromGrey.Step() is { } image)
        {
            requests.RevivalColourImage = image;
        }
        else if (Encounter.RevivalFromGrey.IsOver)
        {
            _state.RevivalPhase = MotherBrainRevivalPhase.WakeUp;

            return true;
        }

        return false;
    }

    internal bool WakeUp()
    {
        // Stays in WakeUp until MakeBodyStandUp reports the body standing; then both neck parts
        // lower quickly and the 17 timer is armed for Stretch.
        if (_state.MakeBodyStandUp())
        {
            Encounter.LowerNeckMovement = MotherBrainNeckMovement.Lower;
            Encounter.UpperNeckMovement = MotherBrainNeckMovement.Lower;
            Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Fast;
            Encounter.NeckMovementEnabled = true;
            _state.RevivalPhase = MotherBrainRevivalPhase.WakeUpStretch;
            Encounter.PhaseTimer.LastFor(17);

            return true;
        }

        return false;
    }

    internal bool Stretch()
    {
        if (!Encounter.PhaseTimer.StepRunsOut())
        {
            return false;
        }

        _state.SetHeadAnimation(MotherBrainHeadSegment.StretchingPhase3);
        _state.RevivalPhase = MotherBrainRevivalPhase.WalkUpToBaby;
        Encounter.PhaseTimer.LastFor(129);

        return true;
    }

    internal bool WalkUpToBaby()
    {
        // The walk toward BabyWalkUpX is requested only after the 129 set by Stretch runs out; the
        // corpse counts as revived once the body passes X 80, so X 81 moves on while X 80 keeps
        // walking. This handler returns false even on that transition.
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _ = _state.RequestWalkForward(MotherBrainLateFightDefinitions.BabyWalkUpX, MotherBrainWalkSpeed.Fast);

            if (_state.BodyPosition.X > 80)
            {
                _state.Phase2CorpseState = MotherBrainPhase2CorpseState.Revived;
                _state.HealthColoursEnabled = true;
                _state.RevivalPhase = MotherBrainRevivalPhase.PrepareNeckForBabyDeath;
            }
        }

        return false;
    }

    internal bool BobNeckToAttackBaby()
    {
        // Runs once: it starts a slow opposed bob, lower neck down and upper neck up, then moves
        // straight on to standing.
        BabyMetroidAttackCounter = 0;
        Encounter.NeckMovementEnabled = true;
        Encounter.LowerNeckMovement = MotherBrainNeckMovement.BobDown;
        Encounter.UpperNeckMovement = MotherBrainNeckMovement.BobUp;
        Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Slow;
        _state.RevivalPhase = MotherBrainRevivalPhase.FinishPreparingForBabyDeath;

        return true;
    }

    internal bool StandToAttackBaby()
    {
        if (_state.MakeBodyStandUp())
        {
            _state.RevivalPhase = MotherBrainRevivalPhase.MurderBabyAttack;
            // The slow walk toward the baby is requested in the same step that enters the attack
            // loop.
            _ = _state.RequestWalkForward(MotherBrainLateFightDefinitions.BabyWalkUpX, MotherBrainWalkSpeed.ReallySlow);

            return true;
        }

        return false;
    }

    internal bool AttackBaby(RainbowBeamAttackFrame frame)
    {
        // Called on every attack step, whether or not the volley roll below succeeds.
        _state.MaybeRequestStandUpOrLeanDown(frame.RandomNumberSeed);

        if (frame.RandomNumberSeed.Takes(MotherBrainRandomDefinitions.BabyVolleyFires))
        {
            // The head still plays an attack when the baby has not spawned, using the NotThere
            // variant; either way the 65 cooldown follows before the next roll.
            _state.SetHeadAnimation(
                _state.BabyMetroidSpawned
                    ? MotherBrainHeadSegment.AttackingBabyMetroid
                    : MotherBrainHeadSegment.AttackingBabyMetroidNotThere);
            _state.RevivalPhase = MotherBrainRevivalPhase.MurderBabyAttackCooldown;
            Encounter.PhaseTimer.LastFor(65);
        }

        return false;
    }

    internal bool CoolDownFromBabyAttack()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            // Goes back to the attack phase, so attack and cooldown alternate; no handler in this
            // class leaves that pair.
            _state.RevivalPhase = MotherBrainRevivalPhase.MurderBabyAttack;
        }

        return false;
    }

    internal bool BackAwayForFinalBabyAttack()
    {
        // Leaves the phase unchanged, so it repeats on each call, standing up and backing away 64
        // at Fast speed.
        _ = _state.MakeBodyStandUp();
        _ = _state.RequestWalkBackward(64, MotherBrainWalkSpeed.Fast);

        return false;
    }

    internal bool FireFinalBabyAttack()
    {
        _state.SetHeadAnimation(MotherBrainHeadSegment.AttackingBabyMetroid);
        _state.RevivalPhase = MotherBrainRevivalPhase.FinalBabyAttackHolding;

        return false;
    }

    /// <summary>
    /// Final phase: does nothing and keeps the phase as it is.
    /// </summary>
    internal static bool HoldFinalBabyAttack() => false;

    /// <summary>
    /// Runs one step for the current phase and returns the chosen handler's bool as is; a phase
    /// value outside the listed cases throws InvalidOperationException.
    /// </summary>
    internal bool Run(
        RainbowBeamAttackFrame frame,
        MotherBrainRainbowBeamStepRequests requests) =>
        _state.RevivalPhase switch
        {
            MotherBrainRevivalPhase.InanimateGrey => LieInanimate(),
            MotherBrainRevivalPhase.ShowSignsOfLife => ShowSignsOfLife(),
            MotherBrainRevivalPhase.TransitionFromGrey => RegainColour(requests),
            MotherBrainRevivalPhase.WakeUp => WakeUp(),
            MotherBrainRevivalPhase.WakeUpStretch => Stretch(),
            MotherBrainRevivalPhase.WalkUpToBaby => WalkUpToBaby(),
            MotherBrainRevivalPhase.PrepareNeckForBabyDeath => BobNeckToAttackBaby(),
            MotherBrainRevivalPhase.FinishPreparingForBabyDeath => StandToAttackBaby(),
            MotherBrainRevivalPhase.MurderBabyAttack => AttackBaby(frame),
            MotherBrainRevivalPhase.MurderBabyAttackCooldown => CoolDownFromBabyAttack(),
            MotherBrainRevivalPhase.PrepareForFinalBabyAttack => BackAwayForFinalBabyAttack(),
            MotherBrainRevivalPhase.ExecuteFinalBabyAttack => FireFinalBabyAttack(),
            MotherBrainRevivalPhase.FinalBabyAttackHolding => HoldFinalBabyAttack(),
            _ => throw new InvalidOperationException($"Undefined {nameof(MotherBrainRevivalPhase)} {_state.RevivalPhase}."),
        };
}
