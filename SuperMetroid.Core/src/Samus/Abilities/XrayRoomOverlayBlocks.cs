using System.Collections.Generic;
using SuperMetroid.Core.Rooms.Xray;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Room blocks currently covered by one decoded X-Ray cloud overlay.
/// </summary>
public readonly partial record struct XrayRoomOverlayBlocks(
    XrayRoomOverlayDefinition Overlay,
    IReadOnlyList<XrayRoomOverlayVisual> Blocks);
