using static global::SuperMetroid.Core.Ensure;

using System.Collections.Generic;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The JSON document of the room scroll overread file: its version and the overread cells keyed by
/// layout name.
/// </summary>
internal sealed partial record RoomScrollOverreadDocument(int Version, IReadOnlyDictionary<string, IReadOnlyList<RoomScrollState>> CellsPastScreens);
