/*
 * Record bundling one frame of type TFrame with its frame layout and a string ID.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal sealed record RoomObjectFamilyFrame<TFrame>(
    TFrame Frame,
    RoomObjectFrameLayout Layout,
    string Id);
