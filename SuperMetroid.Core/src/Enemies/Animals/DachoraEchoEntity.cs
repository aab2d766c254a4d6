/*
 * Puts a Dachora echo in the room as an enemy that keeps its own DachoraEchoState. Main AI and
 * typed animation calls go to DachoraBehavior with the echo's place and state.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

internal sealed partial class DachoraEchoEntity(
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    DachoraEchoState state)
    : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation
{
    /// <summary>
    /// DachoraBehavior builds the starting state from the spawn settings and place, and then the
    /// primary constructor runs.
    /// </summary>
    internal DachoraEchoEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        DachoraSpawnSettings settings)
        : this(occupant, place, common, DachoraBehavior.InitializeDachoraEcho(settings, place))
    {
    }

    internal DachoraEchoState State { get; } = state;

    public void RunMainAi(IEnemyAiFrame frame)
    {
        DachoraBehavior.RunDachoraEchoMainAi(Place, State, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // The cue context is ignored, and only the place and state are passed on.
        DachoraBehavior.AdvanceDachoraEchoTypedAnimation(Place, State);
    }
}
