/*
 * Drives the Spark enemy. A SparkEnemyState is built from the spawn settings. Each main-AI update
 * dispatches on the state's current action through a per-action table, and each animation advance
 * steps the playback and applies any cues it raises. Intermittent sparks swap between active and
 * inactive actions whenever the action timer runs out, restarting a flicker animation each time.
 * Falling-spark emitters hand spawning to the shared FallingSparksBehavior. The shown contact
 * changes come only from animation cues that toggle IgnoresSamus.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.FallingSparks;

namespace SuperMetroid.Core.Enemies.Sparks;

internal sealed partial class SparkBehavior : IEnemySpecies,
    IEnemySpawnFactory<SparkSpawnSettings>
{
    /// <summary>
    /// Built on first access and cached. Each cue kind maps to adding or removing the IgnoresSamus
    /// flag on the place's contact.
    /// </summary>
    private static IdentityTable<SparkCueKind, Action<RoomEnemyPlace>> ApplySparkCueForSparkCueKind => field ??= new(
        new Dictionary<SparkCueKind, Action<RoomEnemyPlace>>
        {
            [SparkCueKind.BecomeIntangible] = static place =>
                place.Contact = place.Contact.With(EnemyContact.IgnoresSamus),
            [SparkCueKind.BecomeTangible] = static place =>
                place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus)
        });

    private static void ApplySparkCue(RoomEnemyPlace place, SparkCue cue)
    {
        ApplySparkCueForSparkCueKind[cue.Kind](place);
    }

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        SparkSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new SparkEntity(
            this,
            occupant,
            place,
            common,
            settings));
    }

    /// <summary>
    /// Starts the spark in the action and animation named by the settings' Start movement, with a
    /// countdown of BaseActionTime and no extra delay.
    /// </summary>
    internal static SparkEnemyState InitializeSpark(
        SparkSpawnSettings sparkSpawnSettings,
        RoomEnemyPlace place)
    {
        SparkMovementDefinition movement = sparkSpawnSettings.Start;
        var state = new SparkEnemyState(
            movement.Action,
            new AnimationPlayback<SparkSegment>(
                SparkAnimations.StartingWith(movement.Animation),
                AnimationPlace.StartOfAnimation));

        SetSparkActionTimer(
            sparkSpawnSettings,
            state,
            0);
        // Requests a step on the next update, because AdvanceSparkTypedAnimation plays only when
        // the clock's Expire reports true.
        place.AnimationClock.StepOnNextUpdate();

        return state;
    }

    internal FallingSparksBehavior FallingSparks { get; }

    /// <summary>
    /// This table is per instance rather than static because the EmitFallingSparks entry reads this
    /// behavior's FallingSparks, while the other entries are static lambdas. An AlwaysActive spark
    /// does nothing here.
    /// </summary>
    private IdentityTable<SparkAction, Action<
        RoomEnemyOccupant,
        SparkSpawnSettings,
        RoomEnemyPlace,
        SparkEnemyState>> RunSparkMainForSparkAction => field ??= new(
        new Dictionary<SparkAction, Action<
            RoomEnemyOccupant,
            SparkSpawnSettings,
            RoomEnemyPlace,
            SparkEnemyState>>
        {
            [SparkAction.AlwaysActive] = static (_, _, _, _) =>
            {
            },
            [SparkAction.IntermittentInactive] = static (_, settings, place, state) =>
            {
                if (!DecrementSparkTimerAndTestExpired(state))
                    return;

                state.Action = SparkAction.IntermittentActive;
                StartSparkAnimation(place, state, SparkSegment.FlickerOn);
                SetSparkActionTimer(settings, state, 0);
            },
            [SparkAction.IntermittentActive] = static (_, settings, place, state) =>
            {
                if (!DecrementSparkTimerAndTestExpired(state))
                    return;

                state.Action = SparkAction.IntermittentInactive;
                StartSparkAnimation(place, state, SparkSegment.FlickerOut);
                // Only the inactive phase gets the 8 extra. With a BaseActionTime of 20, the
                // active phase's countdown is created for 20 and the inactive one for 28.
                SetSparkActionTimer(settings, state, 8);
            },
            [SparkAction.EmitFallingSparks] = (occupant, settings, place, state) =>
            {
                if (!DecrementSparkTimerAndTestExpired(state))
                    return;

                // One falling spark is spawned per expiry, then the timer restarts at
                // BaseActionTime, so emission repeats at that interval.
                FallingSparks.SpawnFallingSpark(occupant, place);
                SetSparkActionTimer(settings, state, 0);
            }
        });

    private void RunSparkMain(
        RoomEnemyOccupant occupant,
        SparkSpawnSettings sparkSpawnSettings,
        RoomEnemyPlace place,
        SparkEnemyState state)
    {
        RunSparkMainForSparkAction[state.Action](
            occupant,
            sparkSpawnSettings,
            place,
            state);
    }

    /// <summary>
    /// The whole expiry test is delegated to the timer's Count. Each action handler calls it once
    /// per update before changing anything.
    /// </summary>
    internal static bool DecrementSparkTimerAndTestExpired(
        SparkEnemyState state)
    {
        return state.ActionTimer.Count();
    }

    private static void SetSparkActionTimer(
        SparkSpawnSettings sparkSpawnSettings,
        SparkEnemyState state,
        int additionalTime)
    {
        // Replaces the countdown outright rather than adding to any time still remaining.
        state.ActionTimer = UpdateCountdown.For(
            sparkSpawnSettings.BaseActionTime + additionalTime);
    }

    private static void StartSparkAnimation(
        RoomEnemyPlace place,
        SparkEnemyState state,
        SparkSegment segment)
    {
        // Always starts the new segment from its beginning, discarding wherever the previous
        // playback was.
        state.Playback = new AnimationPlayback<SparkSegment>(
            SparkAnimations.StartingWith(segment),
            AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
    }

    internal void RunSparkMainAi(
        RoomEnemyOccupant occupant,
        SparkSpawnSettings sparkSpawnSettings,
        RoomEnemyPlace place,
        SparkEnemyState sparkEnemyState)
    {
        RunSparkMain(
            occupant,
            sparkSpawnSettings,
            place,
            sparkEnemyState);
    }

    internal static void AdvanceSparkTypedAnimation(
        RoomEnemyPlace place,
        SparkEnemyState state)
    {
        if (!place.AnimationClock.Expire())
            return;

        // Copied to a local because a property cannot be passed by ref. The advanced value is
        // written back afterwards, and without that write the old position would be kept.
        AnimationPlayback<SparkSegment> playback = state.Playback;

        EnemyAnimationPlayback.Play(
            place,
            SparkAnimations.Segments,
            ref playback,
            cue =>
            {
                ApplySparkCue(place, cue);
                return null;
            });

        state.Playback = playback;
    }

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
    [
        EnemyDefinitionId.Spark
    ];

    internal SparkBehavior(FallingSparksBehavior fallingSparksBehavior)
    {
        FallingSparks = fallingSparksBehavior;
    }

    /// <summary>
    /// Shared reaction that sets only AfterSuperMissileQuake, to a pass-through; SparkEntity
    /// substitutes it for the spark's own shot reaction.
    /// </summary>
    internal static EnemyShotReaction PassThroughShot { get; } =
        new()
        {
            AfterSuperMissileQuake = ProjectilePassThrough.Shot
        };
}
