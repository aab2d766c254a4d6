/*
 * Represents a Chozo statue enemy that holds its behavior, spawn settings and state. It hands each
 * AI tick and each animation step to that behavior.
 */
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Enemies.Chozo;

internal sealed partial class ChozoStatueEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    /// <summary>
    /// Shared behavior object; per-statue mutable data lives in state.
    /// </summary>
    private readonly ChozoStatueBehavior species;
    private readonly ChozoStatueState state;

    /// <summary>
    /// Spawn path: the initial state is computed from settings and place before the base
    /// constructor runs.
    /// </summary>
    internal ChozoStatueEntity(
        ChozoStatueBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ChozoStatueSpawnSettings settings)
        : this(species, occupant, place, common, settings, species.InitializeChozoStatue(settings, place))
    {
    }

    /// <summary>
    /// Takes a state that already exists, such as one rebuilt from saved data.
    /// </summary>
    public ChozoStatueEntity(
        ChozoStatueBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ChozoStatueSpawnSettings settings,
        ChozoStatueState state)
        : base(occupant, place, common)
        => (this.species, Settings, this.state) = (species, settings, state);

    internal ChozoStatueSpawnSettings Settings { get; }

    /// <summary>
    /// Ignores the frame argument and calls a static behavior method, so species is not involved in
    /// the main AI.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) =>
        ChozoStatueBehavior.RunChozoStatueMainAi(
            Settings,
            Place,
            state);

    /// <summary>
    /// Unlike the main AI, animation goes through the species instance and also receives the cue
    /// context.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        species.AdvanceChozoStatueTypedAnimation(
            Place,
            state,
            context);
}
