using static global::SuperMetroid.Core.Ensure;

using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Builds the identity keys of the installed room presentation content.
/// </summary>
public static partial class RoomPresentationIdentity
{
    /// <summary>
    /// Ordinal comparison makes key lookups exact and culture-independent, so "room-layouts"
    /// matches only that exact spelling.
    /// </summary>
    public static IReadOnlyDictionary<string, string> Create(RoomLevelArtworks layouts) =>
        new Dictionary<string, string>(System.StringComparer.Ordinal)
        {
            ["room-layouts"] = layouts.ContentIdentity,
        };
}
