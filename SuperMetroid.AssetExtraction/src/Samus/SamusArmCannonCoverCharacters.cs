using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

// The arm cannon's cover tile pictures, split from the extracted atlas page,
// served as sprite artwork per direction and cover frame.
[StateGraph("SuperMetroid.AssetExtraction.Samus.SamusArmCannonCoverCharacters")]
[StateGraph(typeof(SpriteArtworkVariant))]
public sealed partial class SamusArmCannonCoverCharacters : IStateGraphNode
{
    // The cover tiles' characters, each keyed by its cover tile.
    private readonly FrozenDictionary<SamusArmCannonCoverTile, ReadOnlyMemory<byte>> tiles;

    // Artwork assembled once per requested cover tile.
    private readonly ConcurrentDictionary<CoverVariant, SpriteArtwork> coverCharacters = new();

    /// <summary>
    /// The atlas page is split once here, and TileCharacters throws for any tile the split did not
    /// yield.
    /// </summary>
    public SamusArmCannonCoverCharacters(SamusArmCannonSourceArtwork cannon, RoomCharacterAtlas tiles)
    {
        Cannon = Ensure.NotNull(cannon);
        this.tiles = ArmCannonTileSources.SplitPage(Ensure.NotNull(tiles).Characters);
    }

    public SamusArmCannonSourceArtwork Cannon { get; }

    internal ReadOnlyMemory<byte> TileCharacters(SamusArmCannonCoverTile tile)
    {
        if (!tiles.TryGetValue(tile, out var characters))
        {
            throw new ArgumentOutOfRangeException(nameof(tile), tile, "No cover picture is held for it.");
        }

        return characters;
    }

    // The cover tile a direction's cover animation shows at a frame.
    public SpriteArtwork CoverTile(SamusProjectileDirection direction, SamusArmCannonCoverFrame frame) =>
        coverCharacters.GetOrAdd(new CoverVariant(Cannon.CoverTile(direction, frame)),
            key => new SpriteArtwork(new SpriteArtworkId(SpriteArtworkKind.SamusArmCannonCover, key),
                TileCharacters(key.Tile).Span));

    /// <summary>
    /// Record equality makes two requests for the same tile hit the same cache entry.
    /// </summary>
    private sealed record CoverVariant(SamusArmCannonCoverTile Tile) : SpriteArtworkVariant;
}
