/*
 * Builds labelled BgArtworkIdentity values for room graphics. Two are fixed instances made once.
 * Tileset and Collectible build a new identity on each call, inserting the set or kind into the
 * label. State graph registration records only a name.
 */
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Room-domain provenance for character graphics distinct from room background tile graphics.</summary>
public static partial class RoomBgArtwork
{
    public static BgArtworkIdentity CommonRoomElements { get; } = new("common room element characters");
    public static BgArtworkIdentity KraidBackdrop { get; } = new("Kraid room background characters");
    /// <summary>
    /// The label text comes from the interpolated value of set, so it depends on how
    /// RoomCharacterSet formats as a string.
    /// </summary>
    public static BgArtworkIdentity Tileset(RoomCharacterSet set) => new($"tileset characters {set}");
    public static BgArtworkIdentity Collectible(InWorldCollectibleKind kind) => new($"collectible {kind}");

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomBgArtwork))) return;
        // Only a name is registered, with no write, read or visit callbacks.
        __registry.Name(typeof(RoomBgArtwork), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomBgArtwork"));
    }
}
