/*
 * Builds Mother Brain's sub-behaviours from one dependency bundle and creates the tube, body and
 * head occupants, all of which share a single MotherBrainEnemyState. BeginEncounter initialises
 * that state through Body and offers a head factory that captures it, so the head can only join
 * after the encounter has begun. Each frame, RunMotherBrainBodyMain steps the room flash, runs one
 * phase handler and then resolves Samus collision, in that order. Phase selection checks the
 * rainbow beam first, then the body stage, then lazily built tables keyed by the current phase
 * enum. Several descent handlers chain straight into the next phase within the same update.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Closing room's boss species behavior. It
/// owns the species until the room disappears, and keeps the running
/// encounter state above rooms.
/// </summary>
internal sealed partial class MotherBrainBehavior : IEnemySpecies, IEnemyJoiningFactory<MotherBrainEnemyState, MotherBrainTubeSpawnSettings>, IStateGraphNode
{
    /// <summary>
    /// Shared with Body, FakeDeath and RainbowAndDeath, and used here to announce the acid change
    /// when the flash begins.
    /// </summary>
    private readonly EnemyPassEvents _passEvents;
    /// <summary>
    /// Gives access to room services; the descent uses it to close the arena's scroll screen.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyPresentation _presentation;
    /// <summary>
    /// Receives music requests from the descent and is passed on to the projectile, body,
    /// fake-death, ascent and rainbow sub-behaviours.
    /// </summary>
    private readonly MotherBrainEncounter _motherBrainEncounter;
    /// <summary>
    /// Receives the head factory that BeginEncounter registers.
    /// </summary>
    private readonly EnemyPartOffers _partOffers;
    private readonly BossArtworkBinding _bossArtwork;

    /// <summary>
    /// Creates a running tube entity that holds the encounter state it is given, so the tubes read
    /// and write the same state as the body and head.
    /// </summary>
    public EnemyOccupant CreateJoining(RoomEnemyOccupant occupant, MotherBrainTubeSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common, MotherBrainEnemyState encounter)
    {
        MotherBrainEnemyState ownedEncounter = encounter;
        return EnemyOccupant.Running(new MotherBrainTubesEntity(this, occupant, place, common, settings, ownedEncounter));
    }

    /// <summary>
    /// Creates the body entity and passes it the boss artwork binding and the warning that this
    /// class keeps in fields.
    /// </summary>
    internal EnemyOccupant CreateBody(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common,
        RoomWarning zebesWarning)
    {
        return EnemyOccupant.Running(new MotherBrainBodyEntity(this, occupant, place, common, _bossArtwork, zebesWarning));
    }

    private sealed partial class HeadJoining(MotherBrainBehavior species, MotherBrainEnemyState encounter) : IStateGraphNode
    {
        /// <summary>
        /// Has the shape of the offer delegate, so BeginEncounter can register it; it sets up the
        /// head with the encounter state captured when the offer was made and does not read the
        /// settings.
        /// </summary>
        internal EnemyOccupant CreateHead(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
        {
            MotherBrainEnemyState ownedEncounter = encounter;
            return EnemyOccupant.Running(MotherBrainHeadEntity.SetUp(species, occupant, place, common, ownedEncounter));
        }
    }

    /// <summary>
    /// Construction order matters: Projectiles and Access are built first because Head, Body,
    /// FakeDeath and RainbowAndDeath receive them as dependencies, and a later assignment would
    /// hand them null.
    /// </summary>
    internal MotherBrainBehavior(MotherBrainBehaviorDependencies dependencies)
    {
        _bossArtwork = dependencies.Presentation.Artwork;
        _passEvents = dependencies.PassEvents;
        _room = dependencies.Room;
        _presentation = dependencies.Presentation.Surfaces;
        _motherBrainEncounter = dependencies.MotherBrainEncounter;
        _partOffers = dependencies.PartOffers;
        // Serves as the ProjectileAttacks dependency of several sub-behaviours built below, so
        // they all share one instance.
        Projectiles = new MotherBrainProjectiles(_room, dependencies.Projectiles, dependencies.Earthquake, dependencies.DeathsAndDrops, _motherBrainEncounter, dependencies.RoomActors);
        // A single access object is shared by Body, FakeDeath and RainbowAndDeath, so each of them
        // works through the same pass events.
        Access = new MotherBrainEncounterAccess(_passEvents);
        Head = new MotherBrainHead(new MotherBrainHeadDependencies
        {
            Room = _room,
            Places = dependencies.Places,
            Projectiles = dependencies.Projectiles,
            Audio = dependencies.Audio,
            Presentation = _presentation,
            FrameContext = dependencies.FrameContext,
            RoomActors = dependencies.RoomActors,
            ProjectileAttacks = Projectiles
        });
        Body = new MotherBrainBody(new MotherBrainBodyDependencies
        {
            PassEvents = _passEvents,
            Room = _room,
            Projectiles = dependencies.Projectiles,
            Earthquake = dependencies.Earthquake,
            MotherBrainEncounter = _motherBrainEncounter,
            RoomActors = dependencies.RoomActors,
            ProjectileAttacks = Projectiles,
            Access = Access,
            Presentation = _presentation,
            Places = dependencies.Places
        });
        // Passes this class as Tubes, so the fake-death sequence calls back into this species for
        // tube handling.
        FakeDeath = new MotherBrainFakeDeath(new MotherBrainFakeDeathDependencies
        {
            PassEvents = _passEvents,
            Lifecycle = dependencies.Lifecycle,
            Room = _room,
            Projectiles = dependencies.Projectiles,
            Earthquake = dependencies.Earthquake,
            MotherBrainEncounter = _motherBrainEncounter,
            Access = Access,
            ProjectileAttacks = Projectiles,
            Tubes = this
        });
        Ascent = new MotherBrainAscent(_room, dependencies.Projectiles, dependencies.Earthquake, _presentation, dependencies.FrameContext, _motherBrainEncounter);
        RainbowAndDeath = new MotherBrainRainbowAndDeath(new MotherBrainRainbowAndDeathDependencies
        {
            PassEvents = _passEvents,
            Room = _room,
            Projectiles = dependencies.Projectiles,
            Earthquake = dependencies.Earthquake,
            Audio = dependencies.Audio,
            Presentation = _presentation,
            FrameContext = dependencies.FrameContext,
            MotherBrainEncounter = _motherBrainEncounter,
            RoomActors = dependencies.RoomActors,
            ProjectileAttacks = Projectiles,
            Access = Access,
            BossArtwork = _bossArtwork
        });
        Attacks = new MotherBrainAttacks(_room);
        Combat = new MotherBrainCombat(_room, dependencies.Projectiles, dependencies.Audio, dependencies.Collision);
    }

    internal MotherBrainProjectiles Projectiles { get; }

    internal MotherBrainHead Head { get; }

    internal MotherBrainEncounterAccess Access { get; }

    internal MotherBrainBody Body { get; }

    internal MotherBrainFakeDeath FakeDeath { get; }

    internal MotherBrainAscent Ascent { get; }

    internal MotherBrainAttacks Attacks { get; }

    internal MotherBrainRainbowAndDeath RainbowAndDeath { get; }

    internal MotherBrainCombat Combat { get; }

    /// <summary>
    /// Body initialises and returns the shared state. The head factory is offered only after that,
    /// so any head created later joins this encounter's state and not another.
    /// </summary>
    internal MotherBrainEnemyState BeginEncounter(RoomEnemyOccupant body, RoomWarning zebesWarning)
    {
        MotherBrainEnemyState encounter = Body.InitializeMotherBrainBody(body, zebesWarning);
        _partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.MotherBrainHead, new HeadJoining(this, encounter).CreateHead);
        return encounter;
    }

    /// <summary>
    /// Mother Brain's main per-frame body routine.
    /// </summary>
    internal void RunMotherBrainBodyMain(RoomEnemyPlace body, MotherBrainEnemyState state, SamusState samus,
        SamusBombProjectileSystem samusBombs)
    {
        Ensure.NotNull(body, nameof(body));
        // Stepped before the phase handler. A flash that PauseBeforeFlash starts in this update
        // therefore gets its first step on the next update.
        RunMotherBrainRoomFlash(state);
        RunMotherBrainBodyPhase(state, samus, samusBombs);
        // Runs after the phase handler, so collision sees the positions and stage that handler has
        // just set.
        MotherBrainBody.ResolveMotherBrainSamusCollision(state, samus);
    }

    private void RunMotherBrainBodyPhase(MotherBrainEnemyState state, SamusState samus, SamusBombProjectileSystem samusBombs)
    {
        // An active rainbow beam sequence wins over every stage, and none of the stage handlers
        // run while it exists.
        if (state.RainbowBeamSequence is { } sequence)
        {
            RainbowAndDeath.RunLiveMotherBrainRainbowBeam(sequence, samus, state.Body.FrameCounter, samusBombs);
            return;
        }

        if (state.Stage == MotherBrainBodyStage.FirstPhaseStandingIdle)
        {
            Body.RunMotherBrainFirstPhase(state, samus);
            return;
        }

        if (state.Stage == MotherBrainBodyStage.FakeDeathDescent)
        {
            RunMotherBrainFakeDeath(state, samus);
            return;
        }

        if (state.Stage == MotherBrainBodyStage.FakeDeathAscent)
        {
            RunMotherBrainAscent(state);
            return;
        }

        // Any stage other than the three checked above goes to the phase-two fight table.
        RunMotherBrainPhase2Fight(state, samus);
    }

    /// <summary>
    /// Built on first use and cached in the property's backing field. It is per instance because
    /// most handlers capture this object's members. InitialPause only sets up the lock pause and
    /// then runs it at once in the same update.
    /// </summary>
    private IdentityTable<MotherBrainDescentPhase, Action<MotherBrainEnemyState, SamusState>> RunMotherBrainFakeDeathForMotherBrainDescentPhase => field ??= new IdentityTable<MotherBrainDescentPhase, Action<MotherBrainEnemyState, SamusState>>(new Dictionary<MotherBrainDescentPhase, Action<MotherBrainEnemyState, SamusState>>
    {
        [MotherBrainDescentPhase.InitialPause] = (state, samus) =>
        {
            state.DescentPhase = MotherBrainDescentPhase.PauseBeforeLock;
            state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.BeforeLockUpdates);
            RunMotherBrainPauseBeforeLock(state, samus);
        },
        [MotherBrainDescentPhase.PauseBeforeLock] = RunMotherBrainPauseBeforeLock,
        [MotherBrainDescentPhase.PauseBeforeMusic] = (state, samus) =>
        {
            // Each timed pause returns early until its timer reports run-out, so the pause spans
            // several body updates.
            if (!state.PhaseTimer.StepRunsOut()) return;
            // Music is stopped first and the Mother Brain data set is queued after it, both with
            // the shortest delay.
            _motherBrainEncounter.RequestMusic(MusicRequest.Stop, MusicQueueDelay.Shortest);
            _motherBrainEncounter.RequestMusic(MusicRequest.LoadDataSet(MusicDataSet.MotherBrain),
                MusicQueueDelay.Shortest);
            state.DescentPhase = MotherBrainDescentPhase.PauseBeforeUnlock;
            state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.BeforeUnlockUpdates);
            // Re-dispatches through the table, so the PauseBeforeUnlock handler steps its fresh
            // timer within this same update rather than losing a frame.
            RunMotherBrainFakeDeath(state, samus);
        },
        [MotherBrainDescentPhase.PauseBeforeUnlock] = (state, samus) =>
        {
            if (!state.PhaseTimer.StepRunsOut()) return;
            // Lets Samus move again after the lock that RunMotherBrainPauseBeforeLock applied two
            // phases earlier.
            samus.Control.Unlock();
            state.DescentPhase = MotherBrainDescentPhase.PauseBeforeFlash;
            state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.BeforeFlashUpdates);
            RunMotherBrainFakeDeath(state, samus);
        },
        [MotherBrainDescentPhase.PauseBeforeFlash] = (state, samus) =>
        {
            // Unlike the earlier pauses, this one does not re-dispatch. FadeToGray first runs on
            // the next update, and the greying and the tube-collapse timer both start from a count
            // of one.
            if (!state.PhaseTimer.StepRunsOut()) return;
            state.RoomFlash = MotherBrainRoomFlashAnimations.Starting();
            _passEvents.Publish(new MotherBrainAcidChange(MotherBrainRoomFxDefinitions.AcidDrains));
            state.TubeCollapse = MotherBrainTubeCollapseProgress.Start;
            state.TubeCollapseTimer.LastFor(1);
            state.DescentPhase = MotherBrainDescentPhase.FadeToGray;
            state.FakeDeathGreying.StartAfter(1);
            // Asks for the ceiling block's room object to be placed as part of starting the tube
            // collapse.
            Access.RequestMotherBrainObject(
                MotherBrainTubeCollapseDefinitions.CeilingBlock.Block,
                MotherBrainTubeCollapseDefinitions.CeilingBlock.RoomObject);
        },
        [MotherBrainDescentPhase.FadeToGray] = (state, _) => FakeDeath.RunMotherBrainFadeToGray(state),
        [MotherBrainDescentPhase.CollapseTubes] = (state, _) =>
        {
            // Collapse and explosion both run on every update spent in this phase, with the
            // collapse first.
            FakeDeath.RunMotherBrainTubeCollapse(state);
            FakeDeath.RunMotherBrainFakeDeathExplosion(state);
        }
    });

    /// <summary>
    /// Runs exactly one handler picked by the current DescentPhase. The chaining handlers call back
    /// in here after changing the phase.
    /// </summary>
    internal void RunMotherBrainFakeDeath(MotherBrainEnemyState state, SamusState samus)
    {
        RunMotherBrainFakeDeathForMotherBrainDescentPhase[state.DescentPhase](state, samus);
    }

    /// <summary>
    /// Used both as a table entry and directly from InitialPause. When the timer runs out, it locks
    /// Samus in place, marks the arena screen's scroll as closed, then moves on to the music pause
    /// and re-dispatches.
    /// </summary>
    private void RunMotherBrainPauseBeforeLock(MotherBrainEnemyState state, SamusState samus)
    {
        if (!state.PhaseTimer.StepRunsOut()) return;
        samus.Control.LockStationary();
        // Closing this screen's scroll keeps the view inside the arena while Samus is held still.
        _room.Services.RoomScroll.Write(MotherBrainFightDefinitions.ArenaClosedScreen, RoomScrollState.Closed);
        state.DescentPhase = MotherBrainDescentPhase.PauseBeforeMusic;
        state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.BeforeMusicUpdates);
        RunMotherBrainFakeDeath(state, samus);
    }

    /// <summary>
    /// Static and does nothing when no flash is active. It shows the flash colour that the
    /// animation reports for this step.
    /// </summary>
    internal static void RunMotherBrainRoomFlash(MotherBrainEnemyState state)
    {
        // Runs only while a flash is active; it is null until the PauseBeforeFlash handler starts
        // one.
        if (state.RoomFlash is not { } flash) return;
        flash.Step();
        state.Colours.ShowRoomFlash(flash.Showing);
    }

    /// <summary>
    /// The ascent table mixes instance handlers, which use FakeDeath or Ascent, with static entries
    /// that capture nothing. Moving from one ascent phase to the next is left to the handlers
    /// themselves.
    /// </summary>
    private IdentityTable<MotherBrainAscentPhase, Action<MotherBrainEnemyState>> RunMotherBrainAscentForMotherBrainAscentPhase => field ??= new(new Dictionary<MotherBrainAscentPhase, Action<MotherBrainEnemyState>>
    {
        [MotherBrainAscentPhase.DrawMural] = state => FakeDeath.DrawNextMuralRows(state),
        [MotherBrainAscentPhase.SetupPhase2Graphics] = MotherBrainAscent.SetupMotherBrainPhaseTwoGraphics,
        [MotherBrainAscentPhase.SetupPhase2Brain] = static state => MotherBrainAscent.SetupMotherBrainPhaseTwoBrain(state),
        [MotherBrainAscentPhase.PauseForSuspense] = static state => MotherBrainAscent.PauseBeforeMotherBrainRises(state),
        [MotherBrainAscentPhase.PrepareForRising] = static state => MotherBrainAscent.PrepareMotherBrainForRising(state),
        [MotherBrainAscentPhase.WaitBeforePause] = static state => MotherBrainAscent.WaitBeforeMotherBrainAscentPause(state),
        [MotherBrainAscentPhase.ContinuePausing] = static state => MotherBrainAscent.ContinueMotherBrainAscentPause(state),
        [MotherBrainAscentPhase.StartMusicAndEarthquake] = state => Ascent.StartMotherBrainAscent(state),
        [MotherBrainAscentPhase.RaiseMotherBrain] = state => Ascent.RaiseMotherBrain(state),
        [MotherBrainAscentPhase.WaitUntilUncrouched] = static state => MotherBrainAscent.WaitForMotherBrainToFinishUncrouching(state),
        [MotherBrainAscentPhase.TransitionFromGray] = static state => MotherBrainFakeDeath.TransitionMotherBrainFromGray(state)
    });

    /// <summary>
    /// Runs one ascent handler per body update, chosen by the current AscentPhase.
    /// </summary>
    private void RunMotherBrainAscent(MotherBrainEnemyState state) => RunMotherBrainAscentForMotherBrainAscentPhase[state.AscentPhase](state);

    /// <summary>
    /// Phase-two steps cover stretching, thinking, then the bomb, laser and hand-beam attack
    /// sequences. Only the try-attack and quick laser-aim steps read Samus; the other entries
    /// discard that argument.
    /// </summary>
    private IdentityTable<MotherBrainPhase2FightPhase, Action<MotherBrainEnemyState, SamusState>> RunMotherBrainPhase2FightForMotherBrainPhase2FightPhase => field ??= new(new Dictionary<MotherBrainPhase2FightPhase, Action<MotherBrainEnemyState, SamusState>>
    {
        [MotherBrainPhase2FightPhase.StretchingShakeHead] = (state, _) => MotherBrainAscent.ShakeMotherBrainHeadMenacingly(state),
        [MotherBrainPhase2FightPhase.StretchingBringHeadUp] = (state, _) => MotherBrainAscent.BringMotherBrainHeadBackUp(state),
        [MotherBrainPhase2FightPhase.StretchingFinish] = (state, _) => MotherBrainAscent.FinishMotherBrainStretching(state),

        [MotherBrainPhase2FightPhase.Thinking] = (state, _) => Attacks.RunMotherBrainSecondPhaseThinking(state),
        [MotherBrainPhase2FightPhase.TryAttack] = (state, samus) => Attacks.RunMotherBrainSecondPhaseTryAttack(state, samus),

        [MotherBrainPhase2FightPhase.BombDecideWalking] = (state, _) => Attacks.DecideMotherBrainBombWalking(state),
        [MotherBrainPhase2FightPhase.BombWalkingBackwards] = (state, _) => Attacks.ContinueMotherBrainBombWalk(state),
        [MotherBrainPhase2FightPhase.BombCrouch] = (state, _) => MotherBrainAttacks.CrouchMotherBrainForBomb(state),
        [MotherBrainPhase2FightPhase.BombFired] = (state, _) => MotherBrainAttacks.WaitAfterMotherBrainBomb(state),
        [MotherBrainPhase2FightPhase.BombStandUp] = (state, _) => MotherBrainAttacks.StandMotherBrainAfterBomb(state),

        [MotherBrainPhase2FightPhase.LaserPositionHeadQuickly] = (state, samus) => MotherBrainAttacks.PositionMotherBrainHeadQuicklyForLaser(state, samus),
        [MotherBrainPhase2FightPhase.LaserPositionHeadSlowlyAndFire] = static (state, _) => MotherBrainAttacks.PositionMotherBrainHeadSlowlyAndFireLaser(state),
        [MotherBrainPhase2FightPhase.LaserFinishAttack] = (state, _) => Attacks.FinishMotherBrainLaserAttack(state),
        [MotherBrainPhase2FightPhase.HandBeam] = static (state, _) => MotherBrainAttacks.RunMotherBrainHandBeamAttack(state),
    });

    /// <summary>
    /// Runs one phase-two handler per body update, chosen by the current Phase2FightPhase.
    /// </summary>
    private void RunMotherBrainPhase2Fight(MotherBrainEnemyState state, SamusState samus) => RunMotherBrainPhase2FightForMotherBrainPhase2FightPhase[state.Phase2FightPhase](state, samus);
}
