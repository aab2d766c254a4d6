/*
 * Adapts the shared FuneNamihe behavior to the enemy AI and typed-animation interfaces for one
 * Namihe. Each instance holds its spawn settings and mutable state, and both are handed to the
 * behavior on every call. The main AI runs through a static behavior method, while animation
 * advances through the stored species instance.
 */
namespace SuperMetroid.Core.Enemies.FuneNamihe;

internal sealed partial class NamiheEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    [StateGraph]
    internal NamiheSpawnSettings Settings { get; }

    [StateGraph]
    internal NamiheEnemyState State { get; }
    
    /// <summary>
    /// The instance is only needed for animation, since the main AI call is static.
    /// </summary>
    private FuneNamiheBehavior species;

    public NamiheEntity(
        FuneNamiheBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NamiheSpawnSettings settings,
        NamiheEnemyState state) : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        State = state;
    }

    /// <summary>
    /// Builds the starting state from the spawn settings and place, then chains to the public
    /// constructor.
    /// </summary>
    internal NamiheEntity(
        FuneNamiheBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NamiheSpawnSettings settings) : this(
            species,
            occupant,
            place,
            common,
            settings,
            FuneNamiheBehavior.InitializeNamihe(settings, place)) { }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        // Only the Samus reference is taken from the frame.
        IEnemyAiFrame enemyAiFrame = Ensure.NotNull(frame, nameof(frame));
        FuneNamiheBehavior.RunNamiheMain(
            Settings,
            Settings,
            Place,
            State,
            enemyAiFrame.Samus);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        species.AdvanceFuneNamiheTypedAnimation(
            Occupant,
            Settings,
            Place,
            State);
    }
}
