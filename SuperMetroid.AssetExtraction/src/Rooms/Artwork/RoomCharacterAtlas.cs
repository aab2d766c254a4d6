using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.AssetExtraction.Rooms.Artwork;

/// <summary>
/// Every character two or more room screens select, gathered by the gel-fill pass (mission PRA1):
/// the room state entries never read across a screen boundary, so no single screen holds the
/// characters the border copies need.
/// </summary>
public sealed partial class RoomCharacterAtlas
{
    internal readonly byte[] planar;

    internal RoomCharacterAtlas([StateGraphRestoreOrder, StateGraph(1)] byte[] planar)
    {
        // The caller's array is kept as given. Later writes to it show through Characters.
        this.planar = planar;
    }

    /// <summary>
    /// A read-only view over the same array.
    /// </summary>
    public ReadOnlyMemory<byte> Characters => planar;
}
