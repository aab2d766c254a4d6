using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// Shared state for a physical liquid tide inside one room.
/// </summary>
public abstract partial record RoomLiquid(LiquidTide Tide) : IStateGraphNode;
