using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Ridley;

[StateGraph]
internal readonly partial record struct CeresRidleyPhaseTurn(
    CeresRidleyBehavior Ridley,
    RoomEnemyPlace Place,
    CeresRidleyState State,
    SamusState Samus);
