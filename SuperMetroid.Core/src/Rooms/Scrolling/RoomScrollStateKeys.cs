/*
 * Maps each of the three RoomScrollState values to a JSON key spelled the same as the value's
 * name; the JSON converter hands this table to its base.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms.Scrolling;

internal static partial class RoomScrollStateKeys
{
    internal static InstalledKeys<RoomScrollState> Installed { get; } = new InstalledKeys<RoomScrollState>(
        new Dictionary<RoomScrollState, string>
        {
            [RoomScrollState.Closed] = "Closed",
            [RoomScrollState.OpenAlignedToTop] = "OpenAlignedToTop",
            [RoomScrollState.Open] = "Open",
        });
}
