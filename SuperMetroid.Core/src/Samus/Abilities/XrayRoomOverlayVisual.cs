using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// X-Ray room overlay visual.
/// </summary>
public readonly partial record struct XrayRoomOverlayVisual(
    Position16<RoomBlocks> Block,
    RoomBlockAppearance Appearance);
