using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Kraid;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Kraid's BG2 source artwork: the upper and lower halves of his body, one tilemap for each head
/// frame of <see cref="KraidHeadTilemapFormat.HeadsByMouthStage"/>, and the room background's
/// characters.
/// </summary>
public sealed partial class KraidBackgroundArtwork : IStateGraphNode
{
    private readonly Dictionary<KraidHeadFrame, KraidHeadTilemapAtlas> heads;

    internal KraidBackgroundArtwork(RoomBackgroundTilemapAtlas upper, RoomBackgroundTilemapAtlas lower,
        IReadOnlyDictionary<KraidHeadFrame, KraidHeadTilemapAtlas> heads, RoomCharacterAtlas roomBackgroundTiles)
    {
        Upper = Ensure.NotNull(upper);
        Lower = Ensure.NotNull(lower);
        RoomBackgroundTiles = Ensure.NotNull(roomBackgroundTiles);
        Ensure.NotNull(heads);
        // Every head frame once and nothing else, so HeadTiles never misses a frame the body
        // sheet draws.
        if (heads.Count != KraidHeadTilemapFormat.HeadsByMouthStage.Count ||
            KraidHeadTilemapFormat.HeadsByMouthStage.Any(frame => !heads.ContainsKey(frame)))
            throw new InvalidDataException("Kraid's BG2 artwork requires every head frame.");
        this.heads = new(heads);
    }

    /// <summary>The upper half of Kraid's body.</summary>
    internal RoomBackgroundTilemapAtlas Upper { get; }

    /// <summary>The lower half of Kraid's body.</summary>
    internal RoomBackgroundTilemapAtlas Lower { get; }

    /// <summary>The characters of Kraid's room background.</summary>
    internal RoomCharacterAtlas RoomBackgroundTiles { get; }

    /// <summary>A head frame's tiles, row after row.</summary>
    internal ReadOnlySpan<BackgroundTile> HeadTiles(KraidHeadFrame frame) =>
        heads.TryGetValue(frame, out KraidHeadTilemapAtlas? head)
            ? head.Tiles.Span
            : throw new ArgumentOutOfRangeException(nameof(frame), frame, "Undefined Kraid head frame.");
}
