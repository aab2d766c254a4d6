using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>
/// One instantiated hopper. Its spawn settings and state are exposed through <see cref="Settings"/> and
/// <see cref="State"/>.
/// </summary>
/// <param name="species">
/// The species whose behavior this hopper runs, supplied by whoever instantiates this entity. Never
/// constructed here, so the entity carries no hidden singleton.
/// </param>
/// <param name="occupant">
/// Room ownership.
/// </param>
internal sealed partial class HoppersEntity : CommonParticipationEnemyEntity,
    IEnemyAi, IEnemyTypedAnimation
{
    private readonly HoppersBehavior species;

    /// <summary>
    /// Takes the state as given rather than building one from a kind, so an existing state is kept
    /// as it is. The constructor below is the one that initializes a fresh state.
    /// </summary>
    public HoppersEntity(
        HoppersBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        HopperSpawnSettings settings,
        HopperEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        State = state;
    }

    /// <summary>
    /// The species builds the fresh state from place, settings and kind before this chains to the
    /// constructor above.
    /// </summary>
    internal HoppersEntity(
        HoppersBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        HopperSpawnSettings settings,
        HopperKind kind)
        : this(species, occupant, place, common, settings,
            species.InitializeHopper(place, settings, kind))
    {
    }

    internal HopperSpawnSettings Settings { get; }
    internal HopperEnemyState State { get; }

    // The scheduler-visible operations: main-AI execution and animation advancement.
    public void RunMainAi(IEnemyAiFrame frame) => species.RunHoppersMainAi(Settings, Place, State, frame);
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        species.AdvanceHoppersTypedAnimation(Place, State);
}
