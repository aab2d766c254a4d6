using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>
/// One screen's entry in a room's scroll change: the screen to set and its new state.
/// </summary>
public readonly partial record struct ScreenScrollChange(Position16<RoomScreens> Screen,
    RoomScrollState State) : IStateGraphNode;
