/*
 * Binds one Fune's spawn settings and state to its room slot, and forwards each main-AI and
 * typed-animation step to FuneNamiheBehavior, passing Settings for both of that behavior's
 * settings parameters.
 */
namespace SuperMetroid.Core.Enemies.FuneNamihe;

internal sealed partial class FuneEntity : CommonParticipationEnemyEntity, IEnemyAi,
    IEnemyTypedAnimation
{
    private FuneNamiheBehavior species;

    public FuneEntity(FuneNamiheBehavior species, RoomEnemyOccupant occupant,
        RoomEnemyPlace place, EnemyCommonParticipation common,
        FuneSpawnSettings settings, FuneEnemyState state) : base(occupant, place,
        common)
    {
        this.species = species;
        Settings = settings;
        State = state;
    }

    /// <summary>
    /// Used when no state exists yet: InitializeFune builds the starting state from the settings
    /// and place before the main constructor stores it.
    /// </summary>
    internal FuneEntity(FuneNamiheBehavior species, RoomEnemyOccupant occupant,
        RoomEnemyPlace place, EnemyCommonParticipation common, FuneSpawnSettings settings) :
        this(species, occupant, place, common, settings, FuneNamiheBehavior.InitializeFune(settings,
            settings, place))
    {
    }

    internal FuneSpawnSettings Settings { get; }
    internal FuneEnemyState State { get; }



    public void RunMainAi(IEnemyAiFrame frame) => FuneNamiheBehavior.RunFuneMain(Settings, Settings,
        Place, State);


    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        species.AdvanceFuneNamiheTypedAnimation(Occupant, Settings, Place, State);
}
