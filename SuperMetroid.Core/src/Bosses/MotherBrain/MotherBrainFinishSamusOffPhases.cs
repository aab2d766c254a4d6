namespace SuperMetroid.Core.Bosses.MotherBrain;

using System;
using System.Collections.Generic;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;

/// <summary>
/// What the Mother Brain does once she has made up her mind to finish Samus off: attacks
/// until Samus is low, then stands up, brings in the baby and fires the rainbow beam.
/// </summary>
internal sealed partial class MotherBrainFinishSamusOffPhases
{
    private readonly MotherBrainLateFightState _state;

    internal MotherBrainFinishSamusOffPhases(MotherBrainLateFightState state) => _state = state;

    private MotherBrainEnemyState Encounter => _state.Encounter;

    /// <summary>
    /// The energy the stand-up strike and the finish-off are sized against: four onion rings,
    /// plus a margin.
    /// </summary>
    internal static int StandUpToFinishOffEnergy(SamusEquipmentFlags equippedItems) =>
        SamusSuitDamage.Reduce(MotherBrainAttackDamage.OnionRing, equippedItems) *
        MotherBrainFinishOffDefinitions.StandUpOnionRingHits +
        MotherBrainFinishOffDefinitions.EnergyMargin;

    /// <summary>
    /// The energy only the bombs would beat, with a margin; at or below it she finishes Samus off
    /// with rings.
    /// </summary>
    internal static int OnionRingsOnlyEnergy(SamusEquipmentFlags equippedItems) =>
        SamusSuitDamage.Reduce(MotherBrainAttackDamage.Bomb, equippedItems) + MotherBrainFinishOffDefinitions.EnergyMargin;

    /// <summary>
    /// Attacks until Samus has no more than the four-ring strike left, consulting chance between
    /// attacks.
    /// </summary>
    /// <param name="samus">Samus's state.</param>
    /// <param name="frame">The frames to draw from.</param>
    internal bool AttackUntilSamusIsLow(SamusState samus, RainbowBeamAttackFrame frame)
    {
        // Standing up is checked before any chance is drawn, so it takes over on the first update
        // Samus's health is at or below four reduced rings plus 20. A ring reduced to 30 gives 30
        // × 4 + 20 = 140, and 140 or less starts the stand-up.
        if (StandUpToFinishOffEnergy(samus.EquippedItems) >= samus.Health)
        {
            _state.FinishOffPhase = MotherBrainFinishOffPhase.StandUp;
            return false;
        }

        // When chance holds back there is no attack this update. The posture may change, but only
        // on updates the cadence marks as due.
        if (frame.RandomNumberSeed.Takes(MotherBrainRandomDefinitions.FinishOffHoldsBack))
        {
            if (MotherBrainCadenceDefinitions.FinishOffPosture.IsDue(frame.EnemyFrameCounter))
            {
                _state.MaybeRequestStandUpOrLeanDown(frame.RandomNumberSeed);
            }

            return false;
        }

        // Bombs are picked only while Samus has more than a reduced bomb plus 20. Because of the
        // &&, the bomb chance is drawn only then; otherwise she always gets two rings.
        _state.SetHeadAnimation(
            OnionRingsOnlyEnergy(samus.EquippedItems) < samus.Health &&
            frame.RandomNumberSeed.Takes(MotherBrainRandomDefinitions.FinishOffBombs)
                ? MotherBrainHeadSegment.BombPhase2
                : MotherBrainHeadSegment.TwoOnionRingsPhase2);

        return false;
    }

    /// <summary>
    /// Stands her up.
    /// </summary>
    internal bool StandUpToFinishOff()
    {
        // The phase stays StandUp until the body reports it has stood, so this is retried on every
        // update until then.
        if (!_state.MakeBodyStandUp())
        {
            return false;
        }

        _state.FinishOffPhase = MotherBrainFinishOffPhase.Admire;
        Encounter.PhaseTimer.LastFor(MotherBrainWaitDefinitions.AdmireUpdates);
        return true;
    }

    /// <summary>
    /// Admires Samus for a moment.
    /// </summary>
    internal bool AdmireSamus()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.SetHeadAnimation(MotherBrainHeadSegment.StretchingPhase2);
            _state.FinishOffPhase = MotherBrainFinishOffPhase.ChargeFinalBeam;
            Encounter.PhaseTimer.LastFor(MotherBrainWaitDefinitions.FinalBeamChargeUpdates);
        }

        return false;
    }

    /// <summary>
    /// Charges the rainbow beam up.
    /// </summary>
    internal bool ChargeFinalBeam()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.SetHeadAnimation(MotherBrainHeadSegment.ChargingRainbowBeam);
            _state.FinishOffPhase = MotherBrainFinishOffPhase.BringInBaby;
            Encounter.PhaseTimer.LastFor(4);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Lets the baby go, and fires the beam at Samus.
    /// </summary>
    internal bool BringInBaby(MotherBrainRainbowBeamStepRequests requests)
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            // The head retracts and the baby is marked as spawned in the same update the spawn
            // effect is requested.
            _state.RetractHead();
            _state.BabyMetroidSpawned = true;
            requests.Start(MotherBrainStepEffect.BabySpawn);
            _state.FinishOffPhase = MotherBrainFinishOffPhase.FireFinalBeam;
            Encounter.PhaseTimer.LastFor(MotherBrainWaitDefinitions.FinalBeamFireDelayUpdates);
        }

        return false;
    }

    /// <summary>
    /// Fires the beam at Samus.
    /// </summary>
    internal bool FireFinalBeam(MotherBrainRainbowBeamStepRequests requests)
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.SetHeadAnimation(MotherBrainHeadSegment.FiringRainbowBeam);

            // Both neck parts lower at the fast turn rate as the beam starts.
            Encounter.LowerNeckMovement = MotherBrainNeckMovement.Lower;
            Encounter.UpperNeckMovement = MotherBrainNeckMovement.Lower;
            Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Fast;

            requests.Start(MotherBrainStepEffect.FinalBeamFired);
            // The hold step always returns false and sets no phase, so the fight stays here from
            // now on.
            _state.FinishOffPhase = MotherBrainFinishOffPhase.FinalBeamHolding;
        }

        return false;
    }

    /// <summary>
    /// The beam, for as long as it touches.
    /// </summary>
    internal static bool HoldFinalBeam() => false;

    /// <summary>
    /// The table is built once, on first use; the static lambdas ignore the arguments their steps
    /// don't need.
    /// </summary>
    private static IdentityTable<MotherBrainFinishOffPhase, Func<MotherBrainFinishSamusOffPhases, SamusState, RainbowBeamAttackFrame, MotherBrainRainbowBeamStepRequests, bool>>
        PhaseSteps =>
        field ??= new(new Dictionary<MotherBrainFinishOffPhase, Func<MotherBrainFinishSamusOffPhases, SamusState, RainbowBeamAttackFrame,
            MotherBrainRainbowBeamStepRequests, bool>>
        {
            [MotherBrainFinishOffPhase.AttackUntilSamusIsLow] = static (phases, samus, frame, requests) => phases.AttackUntilSamusIsLow(samus, frame),
            [MotherBrainFinishOffPhase.StandUp] = static (phases, samus, frame, requests) => phases.StandUpToFinishOff(),
            [MotherBrainFinishOffPhase.Admire] = static (phases, samus, frame, requests) => phases.AdmireSamus(),
            [MotherBrainFinishOffPhase.ChargeFinalBeam] = static (phases, samus, frame, requests) => phases.ChargeFinalBeam(),
            [MotherBrainFinishOffPhase.BringInBaby] = static (phases, samus, frame, requests) => phases.BringInBaby(requests),
            [MotherBrainFinishOffPhase.FireFinalBeam] = static (phases, samus, frame, requests) => phases.FireFinalBeam(requests),
            [MotherBrainFinishOffPhase.FinalBeamHolding] = static (phases, samus, frame, requests) => HoldFinalBeam(),
        });

    /// <summary>
    /// This runs one phase step per update. Only finishing the stand-up or the charge returns true;
    /// every other step returns false.
    /// </summary>
    internal bool Run(SamusState samus, RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests) =>
        PhaseSteps[_state.FinishOffPhase](this, samus, frame, requests);
}
