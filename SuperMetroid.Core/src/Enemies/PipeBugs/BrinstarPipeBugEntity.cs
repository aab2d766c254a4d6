/*
 * Wraps a Brinstar pipe bug as a room enemy: it holds its spawn settings and one state object, and
 * forwards each main-AI and typed-animation call to static PipeBugsBehavior routines along with
 * its place.
 */
namespace SuperMetroid.Core.Enemies.PipeBugs;

internal sealed partial class BrinstarPipeBugEntity : CommonParticipationEnemyEntity,
    IEnemyAi, IEnemyTypedAnimation
{
    public BrinstarPipeBugEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BrinstarPipeBugSpawnSettings settings,
        BrinstarPipeBugState state)
        : base(occupant, place, common) {
        Settings = settings;
        State = state;
    }

    /// <summary>
    /// Builds the starting state from the settings and place, then chains to the public
    /// constructor, so both are fixed from construction on.
    /// </summary>
    internal BrinstarPipeBugEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BrinstarPipeBugSpawnSettings settings)
        : this(
            occupant,
            place,
            common,
            settings,
            PipeBugsBehavior.InitializeBrinstarPipeBug(settings, place)) { }

    internal BrinstarPipeBugSpawnSettings Settings { get; }

    internal BrinstarPipeBugState State { get; }


    public void RunMainAi(IEnemyAiFrame frame) =>
        PipeBugsBehavior.RunBrinstarPipeBugMainAi(Settings, Place, State, frame);


    /// <summary>
    /// The cue context is not passed on; only place and state drive the animation.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        PipeBugsBehavior.AdvanceBrinstarPipeBugTypedAnimation(Place, State);
}
