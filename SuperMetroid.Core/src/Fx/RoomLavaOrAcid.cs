namespace SuperMetroid.Core.Fx;

/// <summary>
/// Tide is passed to the RoomLiquid base; Haze is added here.
/// </summary>
public sealed partial record RoomLavaOrAcid(LiquidTide Tide, HeatHazeDirection Haze) : RoomLiquid(Tide);
