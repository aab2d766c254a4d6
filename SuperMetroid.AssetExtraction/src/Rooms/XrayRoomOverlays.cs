using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Xray;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The room X-ray overlays named by the surface: room state entries that point at a table the
/// Core retail catalogue does not publish. Keyed by that pointer; the catalogue's own pointers
/// never reach this catalogue.
/// </summary>
internal static partial class XrayRoomOverlaySourceDefinitions
{
    /// <summary>
    /// The key is the source pointer and must be unique. PointerOf returns the key of the first
    /// entry holding the same instance, so one instance listed under two keys always yields the
    /// first.
    /// </summary>
    internal static IReadOnlyDictionary<ushort, XrayRoomOverlayDefinition> ByPointer { get; } =
        new Dictionary<ushort, XrayRoomOverlayDefinition>
        {
            [39019] = XrayRoomOverlayDefinitions.BombTorizoAnimalEscapeBlocks
        };
}

/// <summary>The pointer a definition is spelled under; the identity the writer keys by.</summary>
public static partial class XrayRoomOverlaySources
{
    public static ushort PointerOf(XrayRoomOverlayDefinition overlay)
    {
        Ensure.NotNull(overlay);

        foreach (var pair in XrayRoomOverlaySourceDefinitions.ByPointer)
        {
            // Matches by reference, not equality. A definition that is equal to a listed one but
            // is a separate instance falls through to the throw.
            if (ReferenceEquals(pair.Value, overlay))
                return pair.Key;
        }

        throw new ArgumentOutOfRangeException(nameof(overlay), overlay.Name, "Not a retail room X-ray overlay.");
    }
}
