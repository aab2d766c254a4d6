/*
 * Runs Mother Brain's second-phase fight as a state machine that is stepped once per update. Each
 * entry point reads a phase field on MotherBrainEnemyState and then either starts an animation,
 * sets neck movement or a timer, or switches the phase so that a later update calls a different
 * step. Thinking uses a room random value, weighted by head health, to choose between walking,
 * attacking and the hand beam. TryAttack starts a cooldown and picks onion rings, a laser or a
 * bomb from Samus's movement type and her vertical distance. The bomb and laser sequences pass
 * through their walk, crouch, fire, wait and stand steps and return to Thinking; the state-graph
 * methods at the end write and read only the room binding.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Rooms;
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainAttacks : IStateGraphNode
{
    /// <summary>
    /// Supplies the random source used by Thinking, attack choice and the bomb decisions; it is the
    /// one field the state graph saves and restores.
    /// </summary>
    private readonly EnemyRoomBinding _room;

    /// <summary>
    /// Built on first use and shared by every instance because it is static; its lambdas touch only
    /// the state they are passed.
    /// </summary>
    private static IdentityTable<MotherBrainHandBeamPhase, Action<MotherBrainEnemyState>>? _handBeamPhaseActions;
    /// <summary>
    /// Kept per instance because its ChooseAttack entry calls an instance method that reads _room.
    /// </summary>
    private IdentityTable<MotherBrainAttackPhase, Action<MotherBrainEnemyState, SamusState>>? _tryAttackPhaseActions;
    private IdentityTable<MotherBrainSecondPhaseAttack, Action<MotherBrainEnemyState, SamusState>>? _secondPhaseAttackActions;
    /// <summary>
    /// Static and lazily built like the hand beam table; it maps each body pose to an attempt to
    /// reach standing.
    /// </summary>
    private static IdentityTable<MotherBrainBodyPose, Func<MotherBrainEnemyState, bool>>? _standActionsByPose;

    internal MotherBrainAttacks(EnemyRoomBinding room) => _room = room;

    /// <summary>
    /// BackUp walks back to X 40 at slow speed. WaitForBombs holds until no bombs remain and then
    /// starts the hand beam animation. Firing has no action, so the sequence stays in that phase
    /// until the phase field is set to Finish.
    /// </summary>
    private static IdentityTable<MotherBrainHandBeamPhase, Action<MotherBrainEnemyState>> RunMotherBrainHandBeamAttackForMotherBrainHandBeamPhase =>
        _handBeamPhaseActions ??= new(new Dictionary<MotherBrainHandBeamPhase, Action<MotherBrainEnemyState>>
        {
            [MotherBrainHandBeamPhase.BackUp] = state =>
            {
                // A true result from Backwards is treated as arrival, the same way the bomb walk
                // treats it, so neck movement is set only once the walk ends.
                if (MotherBrainWalks.Backwards(state, 40, MotherBrainWalkSpeed.Slow))
                {
                    state.LowerNeckMovement = MotherBrainNeckMovement.Raise;
                    state.UpperNeckMovement = MotherBrainNeckMovement.Lower;
                    state.HandBeamPhase = MotherBrainHandBeamPhase.WaitForBombs;
                }
            },
            [MotherBrainHandBeamPhase.WaitForBombs] = state =>
            {
                // The beam starts only once the bomb counter is back to zero, so the two attacks
                // never overlap.
                if (state.BombCounter == 0)
                {
                    MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(state, MotherBrainBodySegment.HandBeam);
                    state.HandBeamPhase = MotherBrainHandBeamPhase.Firing;
                }
            },
            [MotherBrainHandBeamPhase.Firing] = _ => { },
            [MotherBrainHandBeamPhase.Finish] = state =>
            {
                // Resets the head and neck and rewinds HandBeamPhase to BackUp, so the next hand
                // beam starts from the beginning.
                MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(state, MotherBrainHeadSegment.NeutralPhase2);
                state.LowerNeckMovement = MotherBrainNeckMovement.BobDown;
                state.UpperNeckMovement = MotherBrainNeckMovement.BobUp;
                state.HandBeamPhase = MotherBrainHandBeamPhase.BackUp;
                state.Phase2FightPhase = MotherBrainPhase2FightPhase.Thinking;
            },
        });

    /// <summary>
    /// Runs only the action for the current hand beam phase, so each call advances at most one
    /// step.
    /// </summary>
    internal static void RunMotherBrainHandBeamAttack(MotherBrainEnemyState state) => RunMotherBrainHandBeamAttackForMotherBrainHandBeamPhase[state.HandBeamPhase](state);

    /// <summary>
    /// A head with zero health goes straight to the rainbow beam. Otherwise a choice is made only
    /// while standing. Example: at 4500 health the full-strength test chooses between attacking and
    /// walking; at 4499 the chain is walk, then attack, with the hand beam as the fallback.
    /// </summary>
    internal void RunMotherBrainSecondPhaseThinking(MotherBrainEnemyState state)
    {
        if (state.Head.Health == 0)
        {
            StartLiveMotherBrainRainbowBeam(state);
            return;
        }

        if (state.Pose is not MotherBrainBodyPose.Standing)
            return;

        // One value is read and reused by every test in the chain, so the random definitions
        // divide a single roll and do not consume several.
        int nextRandom = _room.Random.Read();
        if (state.Head.Health >= 4500)
        {
            if (MotherBrainRandomDefinitions.AttacksAtFullStrength.IsTakenBy(nextRandom))
                state.Phase2FightPhase = MotherBrainPhase2FightPhase.TryAttack;
            else
                HandleMotherBrainWalking(state);
        }
        else if (MotherBrainRandomDefinitions.WalksWhenWounded.IsTakenBy(nextRandom))
        {
            HandleMotherBrainWalking(state);
        }
        else if (MotherBrainRandomDefinitions.AttacksWhenWounded.IsTakenBy(nextRandom))
        {
            state.Phase2FightPhase = MotherBrainPhase2FightPhase.TryAttack;
        }
        else
        {
            state.Phase2FightPhase = MotherBrainPhase2FightPhase.HandBeam;
        }
    }

    /// <summary>
    /// ChooseAttack sets AttackPhase to Cooldown itself. Cooldown counts AttackCooldown down to
    /// EndAttack, and EndAttack rewinds to ChooseAttack and returns the fight to Thinking.
    /// </summary>
    private IdentityTable<MotherBrainAttackPhase, Action<MotherBrainEnemyState, SamusState>> RunMotherBrainSecondPhaseTryAttackForMotherBrainAttackPhase =>
        _tryAttackPhaseActions ??= new(new Dictionary<MotherBrainAttackPhase, Action<MotherBrainEnemyState, SamusState>>
        {
            [MotherBrainAttackPhase.ChooseAttack] = (state, samus) => ChooseMotherBrainSecondPhaseAttack(state, samus),
            [MotherBrainAttackPhase.Cooldown] = (state, samus) =>
            {
                // Advances the cooldown by one update and moves on only on the update where it
                // runs out.
                if (state.AttackCooldown.StepRunsOut())
                    state.AttackPhase = MotherBrainAttackPhase.EndAttack;
            },
            [MotherBrainAttackPhase.EndAttack] = (state, samus) =>
            {
                state.AttackPhase = MotherBrainAttackPhase.ChooseAttack;
                state.Phase2FightPhase = MotherBrainPhase2FightPhase.Thinking;
            },
        });

    internal void RunMotherBrainSecondPhaseTryAttack(MotherBrainEnemyState state, SamusState samus) => RunMotherBrainSecondPhaseTryAttackForMotherBrainAttackPhase[state.AttackPhase](state, samus);

    /// <summary>
    /// Neutral and FourOnionRings only set a head animation and leave the cooldown running. Laser
    /// and Bomb switch Phase2FightPhase and run their first step in the same update. Bomb does
    /// nothing while a bomb is still out.
    /// </summary>
    private IdentityTable<MotherBrainSecondPhaseAttack, Action<MotherBrainEnemyState, SamusState>> ChooseMotherBrainSecondPhaseAttackForMotherBrainSecondPhaseAttack =>
        _secondPhaseAttackActions ??= new(new Dictionary<MotherBrainSecondPhaseAttack, Action<MotherBrainEnemyState, SamusState>>
        {
            [MotherBrainSecondPhaseAttack.Neutral] = (s, samus) => MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(s, MotherBrainHeadSegment.NeutralPhase2),
            [MotherBrainSecondPhaseAttack.FourOnionRings] = (s, samus) => MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(s, MotherBrainHeadSegment.FourOnionRingsPhase2),
            [MotherBrainSecondPhaseAttack.Laser] = (s, samus) =>
            {
                s.Phase2FightPhase = MotherBrainPhase2FightPhase.LaserPositionHeadQuickly;
                PositionMotherBrainHeadQuicklyForLaser(s, samus);
            },
            [MotherBrainSecondPhaseAttack.Bomb] = (s, samus) =>
            {
                if (s.BombCounter < 1)
                {
                    s.Phase2FightPhase = MotherBrainPhase2FightPhase.BombDecideWalking;
                    DecideMotherBrainBombWalking(s);
                }
            },
        });

    private void ChooseMotherBrainSecondPhaseAttack(MotherBrainEnemyState state, SamusState samus)
    {
        // The cooldown and Cooldown phase are set before any choice, so every branch below leaves
        // AttackPhase at Cooldown, even one that hands control to the laser or bomb phases.
        state.AttackCooldown.LastFor(MotherBrainWaitDefinitions.AttackCooldownUpdates);
        state.AttackPhase = MotherBrainAttackPhase.Cooldown;

        int attackSelector = _room.Random.Read();
        // Against an airborne Samus only onion rings or the laser can be chosen; bombs are
        // excluded.
        if (IsMotherBrainAirAttackMovement(samus.ReadMovementType()))
        {
            if (MotherBrainRandomDefinitions.AttackPresses.IsTakenBy(attackSelector))
            {
                MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(state, MotherBrainHeadSegment.FourOnionRingsPhase2);
            }
            else
            {
                state.Phase2FightPhase = MotherBrainPhase2FightPhase.LaserPositionHeadQuickly;
                PositionMotherBrainHeadQuicklyForLaser(state, samus);
            }

            return;
        }

        // The same selector value used in the airborne test decides the bomb here, and only when
        // the bomb counter is below one.
        if (MotherBrainRandomDefinitions.AttackPresses.IsTakenBy(attackSelector)
            && state.BombCounter < 1)
        {
            state.Phase2FightPhase = MotherBrainPhase2FightPhase.BombDecideWalking;
            DecideMotherBrainBombWalking(state);
            return;
        }

        // Compares head Y plus 4 with Samus's Y. Example: head Y 100 and Samus Y 120 give |104 -
        // 120| = 16, under 32, so NearAttack is used; with Samus Y 150 the distance is 46, so
        // FarAttack is used.
        MotherBrainSecondPhaseAttack selectedAttack =
            (Math.Abs(state.Head.Position.Y.Whole + 4 - samus.Position.Y.Whole) is < 32 and >= 0
                ? MotherBrainRandomDefinitions.NearAttack
                : MotherBrainRandomDefinitions.FarAttack).Choose(attackSelector);
        ChooseMotherBrainSecondPhaseAttackForMotherBrainSecondPhaseAttack[selectedAttack](state, samus);
    }

    /// <summary>
    /// Airborne means the movement type is listed in AirborneMovements.
    /// </summary>
    private static bool IsMotherBrainAirAttackMovement(SamusMovementType movementType) =>
        MotherBrainAttackDefinitions.AirborneMovements.Contains(movementType);

    /// <summary>
    /// One roll decides whether Mother Brain stays put and, if not, whether she retreats to X 96 or
    /// X 64. She walks only when the target is left of the body. Example: body X 120 with target 96
    /// walks; body X 80 with target 96 goes straight to the crouch decision.
    /// </summary>
    internal void DecideMotherBrainBombWalking(MotherBrainEnemyState state)
    {
        int nextRandom = _room.Random.Read();
        if (!MotherBrainRandomDefinitions.BombWalkStaysPut.IsTakenBy(nextRandom))
        {
            int targetXPosition = MotherBrainRandomDefinitions.BombWalkShortRetreat.IsTakenBy(nextRandom)
                ? 96
                : 64;
            if (targetXPosition - state.Body.Position.X.Whole < 0)
            {
                state.BodyTargetXPosition = targetXPosition;
                // If the first step does not reach the target, the stored target lets
                // ContinueMotherBrainBombWalk resume the walk on later updates.
                if (!MotherBrainWalks.Backwards(state, targetXPosition, MotherBrainWalkSpeed.Medium))
                {
                    state.Phase2FightPhase = MotherBrainPhase2FightPhase.BombWalkingBackwards;
                    return;
                }
            }
        }

        DecideWhetherMotherBrainCrouchesForBomb(state);
    }

    internal void ContinueMotherBrainBombWalk(MotherBrainEnemyState state)
    {
        // Uses the target stored by DecideMotherBrainBombWalking and moves on to the crouch
        // decision only after arrival.
        if (MotherBrainWalks.Backwards(state, state.BodyTargetXPosition, MotherBrainWalkSpeed.Medium))
            DecideWhetherMotherBrainCrouchesForBomb(state);
    }

    private void DecideWhetherMotherBrainCrouchesForBomb(MotherBrainEnemyState state)
    {
        // A roll in the lower half fires while standing. Otherwise Mother Brain crouches first,
        // and the bomb is fired by the BombCrouch step once she is crouched.
        if (BossRandomRolls.InLowerHalf(_room.Random.Generate()))
        {
            FireMotherBrainBomb(state);
        }
        else
        {
            state.Phase2FightPhase = MotherBrainPhase2FightPhase.BombCrouch;
            CrouchMotherBrainForBomb(state);
        }
    }

    /// <summary>
    /// Called again on each BombCrouch update until the pose reaches Crouched.
    /// </summary>
    internal static void CrouchMotherBrainForBomb(MotherBrainEnemyState state)
    {
        if (TryMakeMotherBrainCrouch(state))
            FireMotherBrainBomb(state);
    }

    /// <summary>
    /// Starts a 45-update wait that WaitAfterMotherBrainBomb counts down before standing back up.
    /// </summary>
    private static void FireMotherBrainBomb(MotherBrainEnemyState state)
    {
        MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(state, MotherBrainHeadSegment.BombPhase2);
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.BombFired;
        state.PhaseTimer.LastFor(45);
    }

    internal static void WaitAfterMotherBrainBomb(MotherBrainEnemyState state)
    {
        // Returns while the timer is still running.
        if (state.PhaseTimer.StepKeepsRunning())
            return;

        // If she is already standing the attack finishes now; otherwise BombStandUp retries the
        // stand on later updates.
        if (TryMakeMotherBrainStand(state))
        {
            FinishMotherBrainBombAttack(state);
        }
        else
        {
            state.Phase2FightPhase = MotherBrainPhase2FightPhase.BombStandUp;
            StandMotherBrainAfterBomb(state);
        }
    }

    internal static void StandMotherBrainAfterBomb(MotherBrainEnemyState state)
    {
        if (TryMakeMotherBrainStand(state))
            FinishMotherBrainBombAttack(state);
    }

    private static void FinishMotherBrainBombAttack(MotherBrainEnemyState state) =>
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.Thinking;

    /// <summary>
    /// Returns true only once crouched. A standing body starts the slow crouch animation, and
    /// transitional poses simply return false until they settle.
    /// </summary>
    private static bool TryMakeMotherBrainCrouch(MotherBrainEnemyState state)
    {
        if (state.Pose is MotherBrainBodyPose.Crouched)
            return true;
        if (state.Pose is MotherBrainBodyPose.Standing)
            MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(state, MotherBrainBodySegment.CrouchSlow);

        return false;
    }

    /// <summary>
    /// Standing succeeds at once. Crouched and LeaningDown start their stand-up animations and
    /// return false, and Walking, CrouchingTransition and DeathBeam wait, so callers retry on the
    /// next update.
    /// </summary>
    private static IdentityTable<MotherBrainBodyPose, Func<MotherBrainEnemyState, bool>> TryMakeMotherBrainStandForMotherBrainBodyPose =>
        _standActionsByPose ??= new(new Dictionary<MotherBrainBodyPose, Func<MotherBrainEnemyState, bool>>
        {
            [MotherBrainBodyPose.Standing] = _ => true,
            [MotherBrainBodyPose.Crouched] = state =>
            {
                MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(state, MotherBrainBodySegment.StandAfterCrouchFast);
                return false;
            },
            [MotherBrainBodyPose.LeaningDown] = state =>
            {
                MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(state, MotherBrainBodySegment.StandAfterLeaning);
                return false;
            },
            [MotherBrainBodyPose.Walking] = _ => false,
            [MotherBrainBodyPose.CrouchingTransition] = _ => false,
            [MotherBrainBodyPose.DeathBeam] = _ => false,
        });

    private static bool TryMakeMotherBrainStand(MotherBrainEnemyState state)
        => TryMakeMotherBrainStandForMotherBrainBodyPose[state.Pose](state);

    internal static void PositionMotherBrainHeadQuicklyForLaser(
        MotherBrainEnemyState state,
        SamusState samus)
    {
        // The neck bobs up when the head is level with or below Samus in screen Y and bobs down
        // otherwise, with both segments moving the same way to aim quickly.
        MotherBrainNeckMovement neckMovement = state.Head.Position.Y.Whole >= samus.Position.Y.Whole
            ? MotherBrainNeckMovement.BobUp
            : MotherBrainNeckMovement.BobDown;
        state.LowerNeckMovement = neckMovement;
        state.UpperNeckMovement = neckMovement;
        state.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Quick;
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.LaserPositionHeadSlowlyAndFire;
        // When this timer runs out, the slower aiming stage below fires the laser.
        state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.LaserQuickAimUpdates);
    }

    internal static void PositionMotherBrainHeadSlowlyAndFireLaser(MotherBrainEnemyState state)
    {
        // Nothing changes until the quick-aim timer runs out.
        if (!state.PhaseTimer.StepRunsOut())
            return;

        state.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Steady;
        MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(state, MotherBrainHeadSegment.Laser);
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.LaserFinishAttack;
        // Gives the laser 17 updates before the finishing step resets the neck.
        state.PhaseTimer.LastFor(17);
    }

    internal void FinishMotherBrainLaserAttack(MotherBrainEnemyState state)
    {
        // Waits out the 17-update laser timer before resetting.
        if (!state.PhaseTimer.StepRunsOut())
            return;

        state.LowerNeckMovement = MotherBrainNeckMovement.BobUp;
        state.UpperNeckMovement = MotherBrainNeckMovement.BobUp;
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.Thinking;
        // Thinking runs in the same update, so the next choice is made without an idle update.
        RunMotherBrainSecondPhaseThinking(state);
    }

    /// <summary>
    /// WalkCounter holds walk credit. When it is empty it is set to 1, and a body at X 48 or more
    /// starts a fast backward walk. Otherwise 6 credit is added, and once the credit is no longer
    /// below a step a forward walk starts. A body left of X 48 may also walk forward on a random
    /// roll.
    /// </summary>
    private void HandleMotherBrainWalking(MotherBrainEnemyState state)
    {
        if (state.Pose is not MotherBrainBodyPose.Standing)
            return;

        if (state.WalkCounter.IsEmpty)
        {
            state.WalkCounter = MotherBrainWalkCredit.Of(1);
            if (state.Body.Position.X.Whole >= 48)
            {
                MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(state, MotherBrainBodySegment.WalkBackwardFast);
                return;
            }
        }
        else
        {
            state.WalkCounter = state.WalkCounter.AddCredit(6);
            if (!state.WalkCounter.BelowStep)
            {
                StartMotherBrainForwardWalk(state);
                return;
            }

            if (state.Body.Position.X.Whole >= 48)
                return;
        }

        if (MotherBrainForwardWalkDefinitions.ForwardWalk.IsTakenBy(_room.Random.Read()))
            StartMotherBrainForwardWalk(state);
    }

    private static void StartMotherBrainForwardWalk(MotherBrainEnemyState state)
    {
        // Resets the credit to 128 even when no walk animation starts, which happens when the body
        // is already at X 128 or beyond.
        state.WalkCounter = MotherBrainWalkCredit.Of(128);
        if (state.Body.Position.X.Whole < 128)
            MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(state, MotherBrainBodySegment.WalkForwardMedium);
    }

    internal static void StartLiveMotherBrainRainbowBeam(MotherBrainEnemyState state)
    {
        // Starts the late fight and its attack cycle, then rewinds the rainbow image so the beam
        // animation begins at the start of its cycle.
        state.BeginLateFight().StartAttackCycle();
        state.NextRainbowImage = MotherBrainRainbowImage.CycleStart;
    }

    /// <summary>
    /// Restore order consists only of this class's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Declares one field, then tags and writes the room binding; the restoring constructor
        // reads them back in the same order.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks_0);
        __writer.Write(_room);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Reports the room binding as a child so the graph walk reaches it.
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks_0, _room);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(__visitor);
    }

    /// <summary>
    /// Restoring constructor: it registers the new instance with the reader before reading any
    /// field, then reads _room in the order the writer used.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private MotherBrainAttacks(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks_0);
        _room = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyRoomBinding>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        MotherBrainAttacks.__StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Stops when Begin returns false, so the type and its dependencies are described only once
        // per registry.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks)))
            return;
        // Registers the write, create and visit callbacks; the create callback uses the restoring
        // constructor with a default restore argument.
        __registry.Node<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks"), static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(__writer), static (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks(__reader, default), static (global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks(__visitor));
        // Also registers the enum key and table types of the two static dispatch tables, hand beam
        // phase and body pose.
        __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamPhase>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamPhase"), false);
        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamPhase, global::System.Action<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEnemyState>>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose"), false);
        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyPose, global::System.Func<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEnemyState, bool>>.__StateRegister(__registry);
    }

    /// <summary>
    /// Field descriptor for _room, shared by the write, visit and read paths so that all three name
    /// it the same way.
    /// </summary>
    static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainAttacks_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAttacks", "_room");
}
