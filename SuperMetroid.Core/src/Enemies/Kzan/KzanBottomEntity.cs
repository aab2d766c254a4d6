/*
 * Represents the lower Kzan part, which has no motion of its own. It resolves its top partner once
 * at construction, then repositions itself beneath that top on initialization and on every AI
 * frame.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Kzan;

internal sealed partial class KzanBottomEntity(
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    RoomEnemyPlace top
) : CommonParticipationEnemyEntity(occupant, place, common), IEnemyInitialization, IEnemyAi
{
    internal KzanBottomEntity(
        KzanBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common
    )
        : this(occupant, place, common, species.TopOf(place)) { }

    private RoomEnemyPlace Top { get; } = top;

    public void Initialize() => KzanBehavior.FollowKzanTop(Place, Top);

    public void RunMainAi(IEnemyAiFrame frame) => KzanBehavior.FollowKzanTop(Place, Top);
}
