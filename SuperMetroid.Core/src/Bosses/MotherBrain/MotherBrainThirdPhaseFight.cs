/*
 * Runs Mother Brain's third-phase fight one call at a time. Run dispatches on the shared
 * late-fight state's Phase3FightPhase: back away, wait out a timer, fight, and cool down after
 * each attack. While fighting, each call steps a neck machine that handles hyper-beam recoil and
 * recovery. It then steps a walking machine that inches forward and retreats once its credit is
 * empty, and then rolls for an attack. Position, head animation and walk requests go through
 * MotherBrainLateFightState.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Compatibility;

internal sealed partial class MotherBrainThirdPhaseFight : IStateGraphNode
{
    private readonly MotherBrainLateFightState _state;
    private readonly MotherBrainWalkCounter _walk;

    public MotherBrainPhase3WalkingPhase Phase3WalkingPhase { get; private set; }
    public BossCountdown HyperBeamRecoilWait { get; } = new BossCountdown();
    public BossCountdown RecoilRecoveryWait { get; } = new BossCountdown();

    internal MotherBrainThirdPhaseFight(MotherBrainLateFightState state, MotherBrainWalkCounter walk)
    {
        _state = state;
        _walk = Ensure.NotNull(walk, nameof(walk));
    }

    /// <summary>
    /// Reads and writes pass through to the MotherBrainWalkCounter given at construction, so the
    /// credit is shared with any other holder of that object.
    /// </summary>
    public MotherBrainWalkCredit Phase3WalkCounter
    {
        get => _walk.Credit;
        internal set => _walk.Credit = value;
    }

    public int Phase3TargetXPosition { get; private set; }
    internal MotherBrainPhase3NeckPhase Phase3NeckPhase { get; set; }
    /// <summary>
    /// True only while the neck is in HyperBeamRecoil, which StepPhase3Neck handles in its default
    /// branch; Fight skips the attack roll then.
    /// </summary>
    public bool Phase3DisableAttacks => Phase3NeckPhase is MotherBrainPhase3NeckPhase.HyperBeamRecoil;

    private MotherBrainEnemyState Encounter => _state.Encounter;

    /// <summary>
    /// Does nothing unless the body is standing. The loop lets one phase change act in the same
    /// call: an empty credit switches to RetreatQuickly and issues that walk request at once. Every
    /// other path returns after one step.
    /// </summary>
    private void StepPhase3Walk(MotherBrainRandomSample randomNumberSeed)
    {
        if (Encounter.Pose != MotherBrainBodyPose.Standing)
        {
            return;
        }

        while (true)
        {
            switch (Phase3WalkingPhase)
            {
                case MotherBrainPhase3WalkingPhase.Inactive:
                    return;
                case MotherBrainPhase3WalkingPhase.TryToInchForward:
                    if (!Phase3WalkCounter.IsEmpty)
                    {
                        // Each call adds 32 to the credit, and nothing moves until BelowStep is
                        // false.
                        Phase3WalkCounter = Phase3WalkCounter.AddCredit(32);
                        if (Phase3WalkCounter.BelowStep)
                        {
                            return;
                        }

                        // The target is one pixel ahead, so X=100 gives 101, and the random speed
                        // is drawn only once a step is due. At X of 128 or more, the credit is
                        // reset to 128 and no forward walk is requested.
                        Phase3TargetXPosition = _state.BodyPosition.X + 1;
                        MotherBrainWalkSpeed inchingSpeed = randomNumberSeed.Takes(MotherBrainRandomDefinitions.ForwardInchWaitsLonger)
                            ? MotherBrainWalkSpeed.SlowInching : MotherBrainWalkSpeed.FastInching;
                        if (_state.BodyPosition.X >= 128)
                        {
                            Phase3WalkCounter = MotherBrainWalkCredit.Of(128);
                        }
                        else
                        {
                            _state.RequestWalkForward(Phase3TargetXPosition, inchingSpeed);
                        }

                        return;
                    }

                    // With no credit left, the target is 14 pixels back (X=120 gives 106), and the
                    // loop runs RetreatQuickly in this same call.
                    Phase3TargetXPosition = _state.BodyPosition.X - 14;
                    Phase3WalkingPhase = MotherBrainPhase3WalkingPhase.RetreatQuickly;
                    continue;
                case MotherBrainPhase3WalkingPhase.RetreatQuickly:
                    // A false result leaves the phase unchanged, so the request repeats next call.
                    // Once it returns true, a second retreat of Phase3RetreatPixels at Fast speed
                    // is set up for later calls.
                    if (!_state.RequestWalkBackward(Phase3TargetXPosition, MotherBrainWalkSpeed.ReallyFast))
                    {
                        return;
                    }

                    Phase3TargetXPosition = _state.BodyPosition.X - MotherBrainLateFightDefinitions.Phase3RetreatPixels;
                    Phase3WalkingPhase = MotherBrainPhase3WalkingPhase.RetreatSlowly;
                    return;
                // Handles RetreatSlowly and any other value; when the request returns true,
                // inching restarts with a credit of 64.
                default:
                    if (!_state.RequestWalkBackward(Phase3TargetXPosition, MotherBrainWalkSpeed.Fast))
                    {
                        return;
                    }

                    SetPhase3WalkingToTryToInchForward(64);
                    return;
            }
        }
    }

    /// <summary>
    /// Sets credit, phase and a one-pixel-ahead target together, so TryToInchForward starts
    /// consistent.
    /// </summary>
    private void SetPhase3WalkingToTryToInchForward(int credit)
    {
        Phase3WalkCounter = MotherBrainWalkCredit.Of(credit);
        Phase3WalkingPhase = MotherBrainPhase3WalkingPhase.TryToInchForward;
        Phase3TargetXPosition = _state.BodyPosition.X + 1;
    }

    /// <summary>
    /// StartHyperBeamRecoil raises the neck with a brain shake for 12 countdown steps.
    /// StartRecoilRecovery then lowers it fast for 17 steps, and Normal restores bobbing and parks
    /// in Inactive. Start states continue the loop, so their countdown takes its first step in the
    /// same call.
    /// </summary>
    private void StepPhase3Neck()
    {
        while (true)
        {
            switch (Phase3NeckPhase)
            {
                case MotherBrainPhase3NeckPhase.Inactive:
                    return;
                case MotherBrainPhase3NeckPhase.Normal:
                    Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Bobbing;
                    Encounter.LowerNeckMovement = MotherBrainNeckMovement.BobDown;
                    Encounter.UpperNeckMovement = MotherBrainNeckMovement.BobUp;
                    Phase3NeckPhase = MotherBrainPhase3NeckPhase.Inactive;
                    return;
                case MotherBrainPhase3NeckPhase.StartHyperBeamRecoil:
                    Encounter.NeckMovementEnabled = true;
                    _state.SetHeadAnimation(MotherBrainHeadSegment.HyperBeamRecoil);
                    Encounter.BrainShake.ShakeFor(MotherBrainFightDefinitions.BrainShakeUpdates);
                    Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.HyperBeamRecoil;
                    Encounter.LowerNeckMovement = MotherBrainNeckMovement.Raise;
                    Encounter.UpperNeckMovement = MotherBrainNeckMovement.Raise;
                    Phase3NeckPhase = MotherBrainPhase3NeckPhase.HyperBeamRecoil;
                    HyperBeamRecoilWait.LastFor(12);
                    continue;
                // Covers HyperBeamRecoil, the only phase without its own case; the lowering itself
                // begins on the next call.
                default:
                    if (HyperBeamRecoilWait.StepKeepsRunning())
                    {
                        return;
                    }

                    Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Bobbing;
                    Phase3NeckPhase = MotherBrainPhase3NeckPhase.StartRecoilRecovery;
                    return;
                case MotherBrainPhase3NeckPhase.StartRecoilRecovery:
                    Encounter.NeckMovementEnabled = true;
                    Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Fast;
                    Encounter.LowerNeckMovement = MotherBrainNeckMovement.Lower;
                    Encounter.UpperNeckMovement = MotherBrainNeckMovement.Lower;
                    Phase3NeckPhase = MotherBrainPhase3NeckPhase.RecoilRecovery;
                    RecoilRecoveryWait.LastFor(17);
                    continue;
                case MotherBrainPhase3NeckPhase.RecoilRecovery:
                    if (RecoilRecoveryWait.StepKeepsRunning())
                    {
                        return;
                    }

                    // Normal takes effect on the next call, which sets bobbing movement once and
                    // then goes Inactive.
                    _state.SetHeadAnimation(MotherBrainHeadSegment.AttackingSamusFourOnionRingsPhase3);
                    Phase3NeckPhase = MotherBrainPhase3NeckPhase.Normal;
                    return;
            }
        }
    }

    /// <summary>
    /// Sets the third-phase form and starts a 33-step timer for WaitToFight. It also requests a
    /// very fast walk 14 pixels back without using that request's result.
    /// </summary>
    internal bool RecoverAndBackAway()
    {
        Encounter.Form = MotherBrainForm.ThirdPhase;
        _state.Phase3FightPhase = MotherBrainPhase3FightPhase.RecoverSetupForFighting;
        Encounter.PhaseTimer.LastFor(33);
        _state.RequestWalkBackward(_state.BodyPosition.X - 14, MotherBrainWalkSpeed.ReallyFast);
        return false;
    }

    /// <summary>
    /// The only handler that can return true; it does so on the call where the timer runs out and
    /// both the neck and walk machines are armed.
    /// </summary>
    internal bool WaitToFight()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.Phase3FightPhase = MotherBrainPhase3FightPhase.FightingMain;
            Phase3NeckPhase = MotherBrainPhase3NeckPhase.Normal;
            Phase3WalkingPhase = MotherBrainPhase3WalkingPhase.TryToInchForward;
            return true;
        }

        return false;
    }

    internal bool Fight(RainbowBeamAttackFrame frame)
    {
        // Zero head health hands control to the death sequence before any neck, walk or attack
        // step.
        if (Encounter.Head.Health == 0)
        {
            _state.DeathPhase = MotherBrainDeathPhase.MoveToBackOfRoom;
            return false;
        }

        // The neck steps first, so its phase changes from this call are seen by the attack check
        // below.
        StepPhase3Neck();
        StepPhase3Walk(frame.RandomNumberSeed);
        if (Encounter.Pose == MotherBrainBodyPose.Standing
            && !Phase3DisableAttacks
            && frame.RandomNumberSeed.Takes(MotherBrainRandomDefinitions.ThirdPhaseAttacks))
        {
            // A second roll picks bombs or onion rings. Either way, the fight enters cooldown with
            // a 65-step timer, and while it runs neither the neck nor the walk is stepped.
            if (frame.RandomNumberSeed.Takes(MotherBrainRandomDefinitions.ThirdPhaseBombs))
            {
                _state.SetHeadAnimation(MotherBrainHeadSegment.BombPhase3);
            }
            else
            {
                _state.SetHeadAnimation(MotherBrainHeadSegment.AttackingSamusFourOnionRingsPhase3);
            }

            _state.Phase3FightPhase = MotherBrainPhase3FightPhase.FightingAttackCooldown;
            Encounter.PhaseTimer.LastFor(65);
        }

        return false;
    }

    internal bool CoolDownFromAttack()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.Phase3FightPhase = MotherBrainPhase3FightPhase.FightingMain;
        }

        return false;
    }

    /// <summary>
    /// Phase values outside the four handled ones throw.
    /// </summary>
    internal bool Run(RainbowBeamAttackFrame frame)
        => _state.Phase3FightPhase switch
        {
            MotherBrainPhase3FightPhase.RecoverMakeSomeDistance => RecoverAndBackAway(),
            MotherBrainPhase3FightPhase.RecoverSetupForFighting => WaitToFight(),
            MotherBrainPhase3FightPhase.FightingMain => Fight(frame),
            MotherBrainPhase3FightPhase.FightingAttackCooldown => CoolDownFromAttack(),
            _ => throw new InvalidOperationException($"Undefined MotherBrainPhase3FightPhase {_state.Phase3FightPhase}."),
        };

}
