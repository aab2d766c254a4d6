using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// The placements of the cover pictures the arm-cannon overlay can show, one for each
/// orientation and opening frame, in source order.
///
/// <c>SamusArmCannonCoverTile.Source</c> says where on the tile page each of these
/// lies, so that a source of data can be matched with where it is used.
/// </summary>
internal static partial class ArmCannonTileSources
{
    /// <summary>
    /// Distance between the sources of two consecutive cover pictures.
    /// </summary>
    private const int TileSourceStride = 0x200;

    /// <summary>
    /// Orientations in the order their pictures are kept.
    /// </summary>
    private static readonly SamusArmCannonCoverOrientation[] OrientationOrder =
        [
            SamusArmCannonCoverOrientation.Vertical,
            SamusArmCannonCoverOrientation.Horizontal,
            SamusArmCannonCoverOrientation.DownwardDiagonal,
            SamusArmCannonCoverOrientation.UpwardDiagonal,
        ];

    /// <summary>
    /// Orientation is the outer loop and opening frame the inner, so every frame of one orientation
    /// comes before the next; changing either order moves every source and page slice.
    /// </summary>
    internal static IReadOnlyList<SamusArmCannonCoverTile> InSourceOrder { get; } =
        [.. OrientationOrder
            .SelectMany(static orientation => SamusArmCannonCoverFrameCodec.InOpeningOrder
                .Select(frame => new SamusArmCannonCoverTile(orientation, frame)))];

    /// <summary>
    /// The index in InSourceOrder picks the source: place 3 lies at 0x9A00 + 3 * 0x200 = 0xA000.
    /// Checked makes type setup fail rather than wrap if a source passes 0xFFFF.
    /// </summary>
    private static readonly System.Collections.Frozen.FrozenDictionary<SamusArmCannonCoverTile, ushort> Sources =
        InSourceOrder
            .Select(static (tile, place) => new KeyValuePair<SamusArmCannonCoverTile, ushort>(
                tile, checked((ushort)(ArmCannonTileSourceDefinitions.FirstTileSource + (place * TileSourceStride)))))
            .ToFrozenDictionary();

    /// <summary>
    /// Reverse lookup; ToFrozenDictionary throws on a duplicate key, so two tiles sharing a source
    /// would fail here.
    /// </summary>
    private static readonly System.Collections.Frozen.FrozenDictionary<int, SamusArmCannonCoverTile> Tiles =
        Sources.ToFrozenDictionary(static entry => (int)entry.Value, static entry => entry.Key);

    /// <summary>
    /// Names which of the arm-cannon overlay's cover pictures lies at a source.
    /// </summary>
    internal static ushort Source(SamusArmCannonCoverTile tile)
    {
        // A tile outside the table throws rather than yielding a default source.
        return Sources.TryGetValue(tile, out ushort source)
            ? source
            : throw new ArgumentOutOfRangeException(nameof(tile), tile, "No cover picture is kept there.");
    }

    /// <summary>
    /// Which placement, if any, lies at a source.
    /// </summary>
    internal static bool TryDecode(int source, out SamusArmCannonCoverTile tile)
    {
        // Any other int, negative or above 0xFFFF included, just returns false.
        return Tiles.TryGetValue(source, out tile);
    }

    /// <summary>
    /// Each placement's own picture, in the order <see cref="InSourceOrder"/> names.
    /// </summary>
    internal static System.Collections.Frozen.FrozenDictionary<SamusArmCannonCoverTile, ReadOnlyMemory<byte>> SplitPage(
        ReadOnlyMemory<byte> page)
    {
        const int bytes = 32;
        // Only the exact length passes; an empty, short or long page throws rather than giving
        // partial pictures.
        if (page.Length != InSourceOrder.Count * bytes)
        {
            throw new InvalidDataException("Arm-cannon cover characters must be the twelve cover pictures.");
        }

        // Slices share the page's memory, so each picture reflects later changes to the caller's
        // buffer.
        return InSourceOrder
            .Select((tile, place) => new KeyValuePair<SamusArmCannonCoverTile, ReadOnlyMemory<byte>>(
                tile, page.Slice(place * bytes, bytes)))
            .ToFrozenDictionary();
    }
}
