/*
 * Links a room enemy placement to Ceres Ridley state; Describe passes graph registration to
 * __StateRegister.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial record CeresRidleyAttachment(RoomEnemyPlace Body, CeresRidleyState Ridley) : IStateGraphNode
{
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);
}
