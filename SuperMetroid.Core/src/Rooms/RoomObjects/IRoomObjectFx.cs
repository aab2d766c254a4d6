namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The room effect as room objects reach it: its liquid and its water physics.</summary>
public interface IRoomObjectFx : IRoomLiquid, IRoomWaterPhysics
{
}
