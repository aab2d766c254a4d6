/*
 * Runs the late Mother Brain encounter and saves and restores it. The constructor builds one
 * shared MotherBrainLateFightState and passes it to six phase objects, so every phase reads and
 * writes the same state. Step looks up the handler for State.Stage in StageRuns and keeps
 * re-dispatching while a handler returns true, collecting output in one requests object per call.
 * The public entry points only write State, Revival or ThirdPhaseFight fields, and the next Step
 * acts on them. RestoreOrder, the reader constructor and VisitState must list the same ten fields
 * in the same order, and __StateRegister ties them to the state graph.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// Owns the late Mother Brain rainbow-beam branch. The normal walking combat lives in
/// MotherBrainThirdPhaseFight; death/rebirth remain inside this specialized encounter.
public sealed partial class MotherBrainRainbowBeamAttackSequence : IStateGraphNode
{
    /// <summary>
    /// TypeName is the registered node name and the owner of every StateGraphField key below, so
    /// changing it changes all of those keys.
    /// </summary>
    private const string TypeName = "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackSequence";
    private const string LateFightStageName = "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightStage";

    /// <summary>
    /// Single state object shared by reference with all six phase objects below, so a stage change
    /// made by one phase is what the next lookup in Step dispatches on.
    /// </summary>
    internal MotherBrainLateFightState State { get; }
    internal MotherBrainRainbowAttackPhases RainbowAttack { get; }
    internal MotherBrainFinishSamusOffPhases FinishSamusOff { get; }
    internal MotherBrainDrainedByBabyPhases DrainedByBaby { get; }
    internal MotherBrainRevivalPhases Revival { get; }
    internal MotherBrainThirdPhaseFight ThirdPhaseFight { get; }
    internal MotherBrainThirdPhaseDeath ThirdPhaseDeath { get; }

    /// <summary>
    /// Shared with RainbowAttack, which is built from it; RainbowBeamAngle reads it back. The
    /// reader constructor replaces this initial instance with the restored one.
    /// </summary>
    private readonly MotherBrainRainbowBeamSamusMovement _movement = new MotherBrainRainbowBeamSamusMovement();

    internal MotherBrainRainbowBeamAttackSequence(MotherBrainEnemyState encounter)
    {
        Encounter = Ensure.NotNull(encounter, nameof(encounter));
        // State must exist before the phase objects, because each of them takes it as an argument.
        State = new MotherBrainLateFightState(encounter);
        RainbowAttack = new MotherBrainRainbowAttackPhases(_movement, State);
        FinishSamusOff = new MotherBrainFinishSamusOffPhases(State);
        DrainedByBaby = new MotherBrainDrainedByBabyPhases(State);
        Revival = new MotherBrainRevivalPhases(State);
        ThirdPhaseFight = new MotherBrainThirdPhaseFight(State, encounter.Walk);
        ThirdPhaseDeath = new MotherBrainThirdPhaseDeath(State, encounter.Bursts);
    }

    /// Exposes only the immediate state needed by child state machines.
    internal MotherBrainEnemyState Encounter { get; }
    /// Parent-owned cutscene Baby state. Allocated at most once.
    public BabyMetroidCutsceneState? Baby { get; private set; }

    internal BabyMetroidCutsceneState MakeBaby(RoomEnemyPlace place)
    {
        if (Baby is not null)
            throw new System.InvalidOperationException("Mother Brain attempted to allocate the cutscene Baby more than once.");
        // The assignment expression both stores the new Baby and returns it; any later call takes
        // the throw branch above.
        return Baby = new BabyMetroidCutsceneState(this, place);
    }

    /// Current integer owner of the evolving late rainbow-beam geometry.
    public RotationAngle RainbowBeamAngle => _movement.RainbowBeamAngle;

    /// Starts the post-lifeform-Baby extension back to a new live Baby-attack position.
    public void StartAttackCycle()
    {
        // Clears the spawned flag before the rainbow-attack phase starts re-extending the neck.
        State.BabyMetroidSpawned = false;
        RainbowAttack.BeginExtendingNeckForAttack();
    }

    /// Seam for a metroid entering while Mother Brain is still extending into the final beam.
    public void InterruptFinalBeamForBabyDrain()
    {
        // Only writes state fields; the stage itself is left unchanged here.
        State.DrainedPhase = MotherBrainDrainedPhase.TakenAback;
        State.RainbowBeamSoundPlaying = true;
    }

    /// Victory is collected first; the body turns away before the final Baby run.
    public void PrepareForFinalBabyMetroidAttack()
    {
        State.RevivalPhase = MotherBrainRevivalPhase.PrepareForFinalBabyAttack;
    }

    public void ExecuteFinalBabyMetroidAttack()
    {
        State.RevivalPhase = MotherBrainRevivalPhase.ExecuteFinalBabyAttack;
    }

    /// Native counter accumulates one for big/super body and core-X shots.
    /// Beams and direct shots to the face do not touch this routine.
    internal void IncrementLiveBabyMetroidAttackCounter()
        => Revival.BabyMetroidAttackCounter = System.Math.Min(Revival.BabyMetroidAttackCounter + 1, 12);
    /// <summary>
    /// Returns the counter to zero. The increment above saturates at 12, so from 11 it becomes 12
    /// and from 12 it stays 12.
    /// </summary>
    internal void ResetLiveBabyMetroidAttackCounter()
        => Revival.BabyMetroidAttackCounter = 0;

    /// Native entry after the revival walk completes: V-width recovery/pause before
    /// reacquiring Samus and selecting the first body attack.
    public void BeginPhase3RecoveryFromBabyCutscene()
    {
        // Sets the phase-3 entry phase and clears the spawned flag; ThirdPhaseFight picks this up
        // once Stage is Phase3Fight.
        State.Phase3FightPhase = MotherBrainPhase3FightPhase.RecoverMakeSomeDistance;
        State.BabyMetroidSpawned = false;
    }

    /// Native Phase 2/3 body reaction. Normal shots add ten walking pixels; supers add
    /// twenty; deliberate HyperBeam starts the neck/body recoil animation.
    public void ApplyPhase2Or3ShotReaction(SamusProjectileFamily projectileType)
    {
        // Resolve receives the current walk counter and returns the full new value, which replaces
        // the counter rather than being added to it.
        MotherBrainShotReactionResult reaction = MotherBrainShotReaction.Resolve(
            Encounter.Form,
            projectileType,
            ThirdPhaseFight.Phase3WalkCounter);
        ThirdPhaseFight.Phase3WalkCounter = reaction.WalkCredit;
        // On recoil the neck phase is restarted and the shared phase timer is set to a single
        // tick, so the recoil animation starts on the next phase step.
        if (reaction.HyperBeamRecoil)
        {
            ThirdPhaseFight.Phase3NeckPhase = MotherBrainPhase3NeckPhase.StartHyperBeamRecoil;
            Encounter.PhaseTimer.LastFor(1);
        }
    }

    /// When Baby's step is blocked by the body, Mother Brain steps one full pixel
    /// backward immediately at stumble-speed-plus-one. The relative stumble table is
    /// `11101111`, so this allows a two-pixel gap at the initial four-pixel distance.
    public void RequestBabyStumbleBackward()
    {
        // One pixel back from the current body X, so X = 100 gives a target of 99, requested at
        // the ReallyFast speed.
        int target = State.BodyPosition.X - 1;
        State.RequestWalkBackward(target, MotherBrainWalkSpeed.ReallyFast);
    }

    /// Routes replayed Samus, tube-break, shot and transition requests through the
    /// specialized late state.
    public MotherBrainRainbowBeamAttackStepResult Step(
        SamusState samus,
        RainbowBeamAttackFrame frame)
    {
        Ensure.NotNull(samus, nameof(samus));
        // A single requests object gathers output from every stage handler run during this call
        // and is converted to a result once at the end.
        MotherBrainRainbowBeamStepRequests requests = new();
        bool continueImmediately;
        // When a handler returns true, the table is consulted again with the current State.Stage.
        // That stage's handler then runs in the same call with the same samus and frame. A false
        // return ends the call.
        do
            continueImmediately = StageRuns[State.Stage](this, samus, frame, requests);
        while (continueImmediately);
        return requests.ToResult();
    }

    private void RestoreOrder(IStateGraphWriter writer)
    {
        // The count of 10 must match the ten Field/Write pairs below and reader.Fields(10) in the
        // restore constructor. The write order must also match the read order there.
        writer.Fields(10);
        writer.Field(MovementField);
        writer.Write(_movement);
        writer.Field(StateField);
        writer.Write(State);
        writer.Field(RainbowAttackField);
        writer.Write(RainbowAttack);
        writer.Field(FinishSamusOffField);
        writer.Write(FinishSamusOff);
        writer.Field(DrainedByBabyField);
        writer.Write(DrainedByBaby);
        writer.Field(RevivalField);
        writer.Write(Revival);
        writer.Field(ThirdPhaseFightField);
        writer.Write(ThirdPhaseFight);
        writer.Field(ThirdPhaseDeathField);
        writer.Write(ThirdPhaseDeath);
        writer.Field(EncounterField);
        writer.Write(Encounter);
        writer.Field(BabyField);
        // Baby is null until MakeBaby has run, so a null value is written in that case.
        writer.Write(Baby);
    }

    private void VisitState(IStateGraphVisitor visitor)
    {
        // Visits the same ten children in the same order as RestoreOrder; Baby may be null.
        visitor.Child(MovementField, _movement);
        visitor.Child(StateField, State);
        visitor.Child(RainbowAttackField, RainbowAttack);
        visitor.Child(FinishSamusOffField, FinishSamusOff);
        visitor.Child(DrainedByBabyField, DrainedByBaby);
        visitor.Child(RevivalField, Revival);
        visitor.Child(ThirdPhaseFightField, ThirdPhaseFight);
        visitor.Child(ThirdPhaseDeathField, ThirdPhaseDeath);
        visitor.Child(EncounterField, Encounter);
        visitor.Child(BabyField, Baby);
    }

    private MotherBrainRainbowBeamAttackSequence(IStateGraphReader reader, StateGraphRestore restore)
    {
        // The instance is handed to the reader before any child is read. Baby is constructed with
        // a reference back to this parent.
        reader.Created(this);
        reader.Fields(10);
        reader.Field(MovementField);
        _movement = reader.Read<MotherBrainRainbowBeamSamusMovement>();
        reader.Field(StateField);
        State = reader.Read<MotherBrainLateFightState>();
        reader.Field(RainbowAttackField);
        RainbowAttack = reader.Read<MotherBrainRainbowAttackPhases>();
        reader.Field(FinishSamusOffField);
        FinishSamusOff = reader.Read<MotherBrainFinishSamusOffPhases>();
        reader.Field(DrainedByBabyField);
        DrainedByBaby = reader.Read<MotherBrainDrainedByBabyPhases>();
        reader.Field(RevivalField);
        Revival = reader.Read<MotherBrainRevivalPhases>();
        reader.Field(ThirdPhaseFightField);
        ThirdPhaseFight = reader.Read<MotherBrainThirdPhaseFight>();
        reader.Field(ThirdPhaseDeathField);
        ThirdPhaseDeath = reader.Read<MotherBrainThirdPhaseDeath>();
        reader.Field(EncounterField);
        Encounter = reader.Read<MotherBrainEnemyState>();
        reader.Field(BabyField);
        // Reads back null when Baby had not been allocated at save time.
        Baby = reader.Read<BabyMetroidCutsceneState>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // Returns early when Begin reports false, so the nested registrations below are not
        // repeated for this type.
        if (!registry.Begin(typeof(MotherBrainRainbowBeamAttackSequence))) return;
        // Binds the node name to its writer (RestoreOrder), its factory (the reader constructor
        // with a default restore) and its visitor (VisitState).
        registry.Node<MotherBrainRainbowBeamAttackSequence>(new StateGraphName(TypeName, System.Array.Empty<System.Type>()),
            static (writer, value) => value.RestoreOrder(writer),
            static reader => new MotherBrainRainbowBeamAttackSequence(reader, default),
            static (value, visitor) => value.VisitState(visitor),
            null);
        // Registers the stage enum and the StageRuns table type, whose keys and handler delegates
        // are MotherBrainLateFightStage and the Func signature used by Step.
        registry.Enum<MotherBrainLateFightStage>(new StateGraphName(LateFightStageName, System.Array.Empty<System.Type>()), false);
        IdentityTable<MotherBrainLateFightStage, System.Func<MotherBrainRainbowBeamAttackSequence, SamusState, RainbowBeamAttackFrame, MotherBrainRainbowBeamStepRequests, bool>>.__StateRegister(registry);
        registry.Enum<MotherBrainLateFightStage>(new StateGraphName(LateFightStageName, System.Array.Empty<System.Type>()), false);
        IdentityTable<MotherBrainLateFightStage, System.Func<MotherBrainRainbowBeamAttackSequence, SamusState, RainbowBeamAttackFrame, MotherBrainRainbowBeamStepRequests, bool>>.__StateRegister(registry);
        // Exposes StageRuns under its member name in the catalog for this type.
        registry.Catalog(typeof(MotherBrainRainbowBeamAttackSequence),
            new StateGraphName(TypeName, System.Array.Empty<System.Type>()),
            new StateGraphCatalogMember[] { new StateGraphCatalogMember(nameof(StageRuns), () => StageRuns) });
    }

    /// <summary>
    /// One handler per late-fight stage, six in all. Each handler passes on only the arguments its
    /// phase takes: DrainedByBaby uses only requests, and Phase3Fight receives none, so it cannot
    /// add step requests. Each returned bool is Step's continue-immediately flag.
    /// </summary>
    private static IdentityTable<MotherBrainLateFightStage, System.Func<MotherBrainRainbowBeamAttackSequence, SamusState, RainbowBeamAttackFrame, MotherBrainRainbowBeamStepRequests, bool>> StageRuns { get; } = new(new Dictionary<MotherBrainLateFightStage, System.Func<MotherBrainRainbowBeamAttackSequence, SamusState, RainbowBeamAttackFrame, MotherBrainRainbowBeamStepRequests, bool>>
    {
        [MotherBrainLateFightStage.RainbowBeam]      = static (fight, samus, frame, requests) => fight.RainbowAttack.Run(samus, frame, requests),
        [MotherBrainLateFightStage.FinishingSamusOff]= static (fight, samus, frame, requests) => fight.FinishSamusOff.Run(samus, frame, requests),
        [MotherBrainLateFightStage.DrainedByBaby]    = static (fight, _, _, requests) => fight.DrainedByBaby.Run(requests),
        [MotherBrainLateFightStage.Reviving]         = static (fight, _, frame, requests) => fight.Revival.Run(frame, requests),
        [MotherBrainLateFightStage.Phase3Fight]      = static (fight, _, frame, _) => fight.ThirdPhaseFight.Run(frame),
        [MotherBrainLateFightStage.Dying]            = static (fight, _, frame, requests) => fight.ThirdPhaseDeath.Run(frame, requests),
    });

    /// <summary>
    /// Each key pairs TypeName with a nameof member name, so renaming a member also changes its
    /// key.
    /// </summary>
    private static readonly StateGraphField MovementField = new StateGraphField(TypeName, nameof(_movement));
    private static readonly StateGraphField StateField = new StateGraphField(TypeName, nameof(State));
    private static readonly StateGraphField RainbowAttackField = new StateGraphField(TypeName, nameof(RainbowAttack));
    private static readonly StateGraphField FinishSamusOffField = new StateGraphField(TypeName, nameof(FinishSamusOff));
    private static readonly StateGraphField DrainedByBabyField = new StateGraphField(TypeName, nameof(DrainedByBaby));
    private static readonly StateGraphField RevivalField = new StateGraphField(TypeName, nameof(Revival));
    private static readonly StateGraphField ThirdPhaseFightField = new StateGraphField(TypeName, nameof(ThirdPhaseFight));
    private static readonly StateGraphField ThirdPhaseDeathField = new StateGraphField(TypeName, nameof(ThirdPhaseDeath));
    private static readonly StateGraphField EncounterField = new StateGraphField(TypeName, nameof(Encounter));
    private static readonly StateGraphField BabyField = new StateGraphField(TypeName, nameof(Baby));
    /// <summary>
    /// Static field initializers run in textual order, so Mark is called for this type after
    /// StageRuns and the field keys above have been created.
    /// </summary>
    private static readonly bool CatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MotherBrainRainbowBeamAttackSequence));
}
