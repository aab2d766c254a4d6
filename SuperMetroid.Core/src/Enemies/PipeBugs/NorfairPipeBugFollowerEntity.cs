/*
 * Runs the follower kind of crawling Norfair pipe bug by handing its stored settings, place, state
 * and frame to the species' shared main-AI routine.
 */
namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>Norfair pipe-bug follower runtime.</summary>
internal sealed partial class NorfairPipeBugFollowerEntity(
    PipeBugsBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    NorfairPipeBugSpawnSettings settings,
    NorfairPipeBugState state)
    : NorfairPipeBugEntity(species, occupant, place, common, state)
{
    /// <summary>
    /// Fresh spawn: the species builds initial state from the place, then the primary constructor
    /// receives it.
    /// </summary>
    internal NorfairPipeBugFollowerEntity(
        PipeBugsBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NorfairPipeBugSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            species.InitializeNorfairPipeBug(place))
    {
    }

    /// <summary>Immutable placement settings.</summary>
    internal NorfairPipeBugSpawnSettings Settings { get; } = settings;

    /// <inheritdoc/>
    public override void RunMainAi(IEnemyAiFrame frame)
    {
        // Animation is advanced separately, through the base class's typed-animation hook.
        PipeBugsBehavior.RunNorfairPipeBugMainAi(
            Settings,
            Place,
            State,
            frame);
    }
}
