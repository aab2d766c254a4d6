namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Named by the state-graph registration lists only; no file gives it members.
/// </summary>
internal static partial class GateShotTrigger
{
}
