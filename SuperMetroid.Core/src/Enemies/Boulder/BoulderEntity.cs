/*
 * Connects one Boulder to the room's enemy framework. It keeps the species behavior, the spawn
 * settings and a single state object, and hands each main-AI call and each typed-animation step to
 * BoulderBehavior along with the entity's Place and that same state. The shorter constructor
 * builds the state from the settings and place through InitializeBoulder.
 */
namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>
/// Runtime boxed Boulder instance.
/// </summary>
internal sealed partial class BoulderEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    BoulderBehavior species;
    /// <summary>
    /// Readonly, so both forwarded calls share and change this one state object.
    /// </summary>
    readonly BoulderEnemyState state;

    public BoulderEntity(
        BoulderBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BoulderSpawnSettings settings,
        BoulderEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    internal BoulderEntity(
        BoulderBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BoulderSpawnSettings settings)
        : this(species, occupant, place, common, settings, BoulderBehavior.InitializeBoulder(settings, place))
    {
    }

    internal BoulderSpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunBoulderMainAi(Settings, Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // Reads only Place and state, not Settings.
        BoulderBehavior.AdvanceBoulderTypedAnimation(Place, state);
    }
}
