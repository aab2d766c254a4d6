using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Areas.Ceres.Artwork;

/// <summary>The frames a Ceres door is shown as.</summary>
[StateGraph]
internal static partial class CeresDoorFrameDefinitions
{
    /// <summary>
    /// The frame shown for the closed door of Ridley's room.
    /// </summary>
    internal const EnemyFrameId RidleyRoomDoorOverlay = EnemyFrameId.CeresRidleyRoomDoorClosed;
}
