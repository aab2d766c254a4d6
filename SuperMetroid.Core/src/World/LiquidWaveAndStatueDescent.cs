/*
 * Advances a room's liquid motion and then its Tourian statues' descent, but only on updates where
 * the shared order enables this step. The liquid motion reads the shared game state and whether
 * gameplay time is frozen.
 */
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.World;

/// <summary>The frame's lowest step: a room's liquid motion and its Tourian statues' descent.</summary>
internal sealed partial class LiquidWaveAndStatueDescent : IStateGraphNode
{
    private readonly GameplayTimeFreeze _freeze;
    private readonly SharedGameState _system;
    private readonly LiquidWaveAndStatueDescentOrder _order;

    internal LiquidWaveAndStatueDescent(GameplayTimeFreeze freeze, SharedGameState system, LiquidWaveAndStatueDescentOrder order)
    {
        _freeze = freeze;
        _system = system;
        _order = Ensure.NotNull(order, nameof(order));
    }

    internal bool RunsThisUpdate => _order.RunsLiquidWaveAndStatueDescent;

    internal void Advance(RoomObjectSystem roomObjects, RoomScope room)
    {
        if (!RunsThisUpdate)
            return;

        room.FxOverlay.AdvanceLiquidMotion(_system, _freeze.TimeIsFrozen);
        // A room with no Tourian statues skips the descent, and the liquid motion still runs.
        room.TourianStatues?.StepDescent(roomObjects);
    }
}
