using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// Shared state for a physical liquid tide inside one room.
/// </summary>
public abstract record RoomLiquid(LiquidTide Tide) : IStateGraphNode;
