namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record BlockReactionChange(int FirstFrameDelay, IReadOnlyList<BlockReactionFrame> Frames)
    : IStateGraphNode, IEquatable<BlockReactionChange>;
