/*
 * Ties one Boyon in a room to its behavior, keeping a single state object that both the per-frame
 * AI and typed animation read and change. When no state is passed in, the shorter constructor
 * builds one from the room place.
 */
namespace SuperMetroid.Core.Enemies.Boyon;

/// <summary>
/// One live Boyon in a room.
/// </summary>
internal sealed partial class BoyonEntity(
    BoyonBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    BoyonSpawnSettings settings,
    BoyonEnemyState state)
    : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation
{
    private BoyonBehavior species = species;

    internal BoyonEntity(
        BoyonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BoyonSpawnSettings settings)
        : this(species, occupant, place, common, settings, BoyonBehavior.InitializeBoyon(place))
    {
    }

    internal BoyonSpawnSettings Settings { get; } = settings;

    /// <summary>Runs Boyon's main behavior for one frame.</summary>
    public void RunMainAi(IEnemyAiFrame frame)
    {
        // Only the Samus part of the frame is used here.
        BoyonBehavior.RunBoyonMain(Settings, Place, state, frame.Samus);
    }

    /// <summary>
    /// Boyon's behavior-supplied animation timing.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // The cue context is not used here; timing comes from the species and this Boyon's state.
        species.AdvanceBoyonAnimation(Place, state);
    }
}
