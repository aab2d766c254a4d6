/*
 * Ties a ghost enemy in a room to its state object and sends the framework's AI and animation
 * hooks to static behavior methods, passing the room place and that same state each time.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.WreckedShip;

internal sealed partial class WreckedShipGhostEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    public WreckedShipGhostEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WreckedShipGhostEnemyState state)
        : base(occupant, place, common)
        => State = state;

    /// <summary>
    /// When no state is supplied, InitializeWreckedShipGhost builds one from the place before the
    /// main constructor stores it.
    /// </summary>
    internal WreckedShipGhostEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(occupant, place, common, WreckedShipGhostBehavior.InitializeWreckedShipGhost(place))
    {
    }

    internal WreckedShipGhostEnemyState State { get; }

    public void RunMainAi(IEnemyAiFrame frame)
        => WreckedShipGhostBehavior.RunWreckedShipGhostMainAi(Place, State, frame);

    /// <summary>
    /// The cue context is not used; the animation advances from place and state alone.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => WreckedShipGhostBehavior.AdvanceWreckedShipGhostTypedAnimation(Place, State);
}
