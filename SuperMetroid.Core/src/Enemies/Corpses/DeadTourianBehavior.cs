using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Corpses.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using System;
using System.Collections.Generic;
using System.IO;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// One instance serves every tourian corpse definition. Each corpse's phase, rot schedule and
/// playback live in its DeadTourianCorpseEnemyState, and the instance holds only shared services.
/// </summary>
internal sealed partial class DeadTourianBehavior : IEnemySpecies, IEnemySpawnFactory<CorpseSpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// Taken from the species table's keys, so it lists exactly the definitions that SpeciesOf
    /// accepts.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [.. DeadTourianCorpseSpeciesDefinitions.Species.Keys];

    private readonly EnemyRoomBinding _room;

    private readonly EnemyFrameContext _frameContext;

    private readonly EnemyProjectileEngine _projectiles;

    private readonly CorpseRowDust _rowDust;

    /// <summary>
    /// Creates the shared corpse behaviour.
    /// </summary>
    internal DeadTourianBehavior(EnemyRoomBinding room, EnemyFrameContext frameContext, EnemyProjectileEngine projectiles, CorpseRowDust rowDust)
    {
        _rowDust = rowDust;
        _room = room;
        _frameContext = frameContext;
        _projectiles = projectiles;
    }

    public EnemyOccupant Create(RoomEnemyOccupant occupant, CorpseSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new DeadTourianEntity(this, occupant, place, common, settings));

    /// <summary>
    /// The species a declared definition belongs to; throws for a definition
    /// that is not one of the tourian corpses.
    /// </summary>
    internal static DeadTourianCorpseSpecies SpeciesOf(EnemyDefinitionId definitionId) =>
        DeadTourianCorpseSpeciesDefinitions.Species.TryGetValue(definitionId, out var species)
            ? species
            : throw new ArgumentOutOfRangeException(nameof(definitionId));

    /// <summary>
    /// Builds a corpse's state: checks that the placement's corpse belongs to the
    /// occupant's species, schedules its rot rows, applies the drained shading and
    /// starts its lying pose.
    /// </summary>
    internal static DeadTourianCorpseEnemyState InitializeDeadTourianCorpse(
        RoomEnemyPlace place, RoomEnemyOccupant occupant, CorpseSpawnSettings corpseSpawnSettings)
    {
        var species = SpeciesOf(Ensure.NotNull(occupant, nameof(occupant)).DefinitionId);
        var definition = corpseSpawnSettings.Corpse;
        // A placement that names another species' corpse fails at load. Without this check it
        // would lie in the wrong pose with the wrong row count.
        if (definition.Species != species)
            throw new InvalidDataException(
                $"Dead {species} placement names a corpse that is not one of its species'.");
        // The schedule is sized by the definition's row count, and every corpse starts in Waiting.
        var state = new DeadTourianCorpseEnemyState(new CorpseRotSchedule(definition.RowCount), CorpsePhase.Waiting);
        place.Shading = TourianCorpseShades.InDrainedColours;
        state.Playback = DeadSidehopperBehavior.StartDeadTourianAnimation(place, definition.InitialAnimation);
        return state;
    }

    /// <summary>
    /// Built on first use and cached per instance. The rotting entry needs this instance's dust and
    /// random services. Finished has an empty entry, so all four phases have an action.
    /// </summary>
    private IdentityTable<CorpsePhase, Action<RoomEnemyPlace, SamusState, DeadTourianCorpseEnemyState>>? _mainByPhase;
    private IdentityTable<CorpsePhase, Action<RoomEnemyPlace, SamusState, DeadTourianCorpseEnemyState>>
        RunDeadTourianCorpseMainForDeadTourianCorpsePhase => _mainByPhase ??= new(
            new Dictionary<CorpsePhase, Action<RoomEnemyPlace, SamusState, DeadTourianCorpseEnemyState>>
            {
                [CorpsePhase.Waiting] = WaitToRot,
                [CorpsePhase.PreRotDelay] = WaitToRot,
                [CorpsePhase.Rotting] = (place, _, state) => RunDeadTourianCorpseRotting(place, state),
                [CorpsePhase.Finished] = (_, _, _) => { }
            });

    /// <summary>
    /// Waiting and PreRotDelay share one step. CorpseRotWait.Step picks the next phase from Samus
    /// and the pre-rot delay.
    /// </summary>
    private static void WaitToRot(RoomEnemyPlace place, SamusState samus, DeadTourianCorpseEnemyState state) =>
        state.Phase = CorpseRotWait.Step(state.Phase, place, samus, state.PreRotDelay);

    /// <summary>
    /// Runs the corpse for its current phase: the waiting phases watch for the rot
    /// to start, the rotting phase moves rows, and a finished corpse does nothing.
    /// </summary>
    private void RunDeadTourianCorpseMain(RoomEnemyPlace place, DeadTourianCorpseEnemyState state, SamusState samus) =>
        RunDeadTourianCorpseMainForDeadTourianCorpsePhase[state.Phase](place, samus, state);

    /// <summary>
    /// Starts the corpse's rot: from now on it keeps being processed off screen
    /// and no longer reacts to Samus.
    /// </summary>
    internal static void TriggerDeadTourianCorpseRotting(RoomEnemyPlace place, DeadTourianCorpseEnemyState state)
    {
        state.Phase = CorpsePhase.Rotting;
        // Off-screen processing lets the rot run to Finished even after the corpse scrolls out of
        // view.
        place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
        // This flag is what the Power Bomb check reads to avoid starting the rot again.
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
    }

    /// <summary>
    /// The Power Bomb stage of the shared reaction: the blast starts the rot unless
    /// the corpse already ignores Samus, which it does once it is rotting.
    /// </summary>
    internal static void ResolveDeadTourianCorpsePowerBomb(
        RoomEnemyPlace place, DeadTourianCorpseEnemyState deadTourianCorpseEnemyState)
    {
        // Starting the rot again would put a Finished corpse back into Rotting. Once the rot has
        // begun, the flag is always set, so a second blast does nothing.
        if (!place.Contact.HasAny(EnemyContact.IgnoresSamus))
            TriggerDeadTourianCorpseRotting(place, deadTourianCorpseEnemyState);
    }

    /// <summary>
    /// Steps the rot schedule, moving rows and spawning dust for every finished
    /// row. Finishes when the schedule has no rows left to move.
    /// </summary>
    private void RunDeadTourianCorpseRotting(RoomEnemyPlace place, DeadTourianCorpseEnemyState state)
    {
        // Step returns false once no rows remain, and the corpse then goes to Finished. The dust
        // callback runs once for each row that finishes.
        if (!state.Rot.Step(
            state.Rows.MoveRow,
            _ => FinishDeadTourianCorpseRow(place)))
            state.Phase = CorpsePhase.Finished;
    }

    /// <summary>
    /// The rows of the corpse that are currently shown.
    /// </summary>
    internal static CorpseRotRows ShownDeadTourianRows(DeadTourianCorpseEnemyState deadTourianCorpseEnemyState) =>
        deadTourianCorpseEnemyState.Rows.Shown;

    /// <summary>
    /// Spawns the dust of one finished row at the corpse, using a fresh random
    /// value and the current enemy pass.
    /// </summary>
    private void FinishDeadTourianCorpseRow(RoomEnemyPlace place)
    {
        // Each finished row reads its own value from the room's random source.
        _rowDust.Spawn(place, _room.Random.Read(), _projectiles, _frameContext.EnemyPassCount);
    }

    /// <summary>
    /// The shot reaction for tourian corpses: the given stage runs before the
    /// super missile quake.
    /// </summary>
    internal static EnemyShotReaction DeadTourianShotReaction(EnemyShotStage marksShotAndRots) =>
        new()
        {
            BeforeSuperMissileQuake = marksShotAndRots
        };

    /// <summary>
    /// The AI entry point, which takes Samus from the frame for the waiting phases.
    /// </summary>
    internal void RunDeadTourianMainAi(RoomEnemyPlace place, DeadTourianCorpseEnemyState deadTourianCorpseEnemyState, IEnemyAiFrame frame) =>
        RunDeadTourianCorpseMain(place, deadTourianCorpseEnemyState, frame.Samus);

    /// <summary>
    /// The given stage runs in place of the common Power Bomb handling.
    /// </summary>
    internal static EnemyPowerBombReaction DeadTourianPowerBombReaction(EnemyPowerBombStage startsRot) => new() { ReplacesCommon = startsRot };

    /// <summary>
    /// Touching the corpse starts its rot.
    /// </summary>
    internal static void ReactToDeadTourianTouch(EnemyTouchContext context, DeadTourianCorpseEnemyState deadTourianCorpseEnemyState) =>
        TriggerDeadTourianCorpseRotting(context.Place, deadTourianCorpseEnemyState);

    /// <summary>
    /// A bomb hit starts the corpse's rot instead of damaging it.
    /// </summary>
    internal static void ReplaceDeadTourianBombDamage(EnemyBombContext c, DeadTourianCorpseEnemyState deadTourianCorpseEnemyState) =>
        TriggerDeadTourianCorpseRotting(c.Enemy, deadTourianCorpseEnemyState);

    /// <summary>
    /// Advances the corpse's pose animation whenever its clock expires. A corpse
    /// pose publishes no cue, so one arriving here is treated as corrupt data.
    /// </summary>
    internal static void AdvanceDeadTourianTypedAnimation(RoomEnemyPlace place, DeadTourianCorpseEnemyState state)
    {
        // The current pose frame is held until the clock expires.
        if (!place.AnimationClock.Expire())
            return;
        var playback = state.Playback;
        EnemyAnimationPlayback.Play(
            place,
            DeadTourianAnimations.Segments,
            ref playback,
            cue => throw new InvalidDataException($"A corpse pose published {cue.Kind}."));
        // Play advances the playback through the ref. The local copy must be stored back, or the
        // advance is lost.
        state.Playback = playback;
    }
}
