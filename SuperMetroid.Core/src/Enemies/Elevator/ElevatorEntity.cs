/*
 * Connects one elevator enemy to the enemy frame loop: it keeps its spawn settings and a
 * per-instance state object, and hands each AI tick and animation tick to the shared behavior
 * object along with its place.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Elevator;

internal sealed partial class ElevatorEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private ElevatorBehavior species;
    private readonly ElevatorEnemyState state;

    public ElevatorEntity(
        ElevatorBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ElevatorSpawnSettings settings,
        ElevatorEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// The starting state comes from InitializeElevator, using the settings, the place and Samus
    /// from the surroundings; the other constructor then stores it.
    /// </summary>
    internal ElevatorEntity(
        ElevatorBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings,
        ElevatorSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            species.InitializeElevator(settings, place, surroundings.Samus))
    {
    }

    internal ElevatorSpawnSettings Settings { get; }

    /// <summary>
    /// The same Settings and state instance are passed on every frame.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) => species.RunElevatorMainAi(Settings, Place, state, frame);

    /// <summary>
    /// The cue context goes unused; only place and state reach the static animation step.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => ElevatorBehavior.AdvanceElevatorTypedAnimation(Place, state);
}

public sealed partial record ElevatorEvent(ElevatorFrameEvent Kind) : EnemyPassEvent;
