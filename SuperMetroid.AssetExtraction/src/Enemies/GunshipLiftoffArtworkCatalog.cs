/*
 * Holds a checked set of gunship takeoff frames and returns each frame's character bytes by
 * artwork id.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

public sealed partial class GunshipLiftoffArtworkCatalog
{
    internal readonly IReadOnlyDictionary<InstalledArtworkId, RoomCharacterAtlas> frames;

    /// <summary>
    /// Checking happens here, so a catalog with missing or short frames can't be built.
    /// </summary>
    internal GunshipLiftoffArtworkCatalog(
        IReadOnlyDictionary<InstalledArtworkId, RoomCharacterAtlas> frames) =>
        this.frames = GunshipLiftoffArtwork.Validated(frames);

    public ReadOnlyMemory<byte> Resolve(InstalledArtworkId asset) =>
        GunshipLiftoffArtwork.Resolve(frames, asset);
}
