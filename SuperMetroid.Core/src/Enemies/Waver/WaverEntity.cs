/*
 * Wraps a Waver as a room enemy entity that keeps its own state object and hands each AI tick and
 * animation advance to WaverBehavior, together with its place.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Waver;

internal sealed partial class WaverEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    WaverBehavior _species;
    readonly WaverEnemyState _state;

    public WaverEntity(
        WaverBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WaverEnemyState state)
        : base(occupant, place, common)
    {
        _species = species;
        _state = state;
    }

    /// <summary>
    /// On the spawn path, WaverBehavior.InitializeWaver first builds the starting state from the
    /// settings and place, and the main constructor then stores it.
    /// </summary>
    internal WaverEntity(
        WaverBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WaverSpawnSettings settings)
        : this(species, occupant, place, common, WaverBehavior.InitializeWaver(settings, place))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        _species.RunWaverMainAi(Place, _state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // The cue context is not passed on; the static call works only from the place and the
        // state.
        WaverBehavior.AdvanceWaverTypedAnimation(Place, _state);
    }
}
