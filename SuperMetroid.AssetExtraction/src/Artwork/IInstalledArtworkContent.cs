using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Fx;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Delivers one installed artwork product's encoded image.
/// </summary>
public interface IInstalledArtworkContent
{
   /// <summary>
   /// Returns the encoded image for <paramref name="artwork"/>.
   /// </summary>
   ReadOnlyMemory<byte> Resolve(InstalledArtworkId artwork);
}

/// <summary>
/// Exposes the installed enemy tiles' source artwork.
/// </summary>
internal interface IInstalledSpriteCharacterArtwork
{
   /// <summary>
   /// Each of these interfaces exposes one installed artwork source through a single read-only
   /// property.
   /// </summary>
   EnemyTileSourceArtwork EnemyTiles { get; }
}

/// <summary>
/// Exposes the installed area tiles' source artwork.
/// </summary>
internal interface IInstalledAreaSpriteCharacterArtwork
{
   AreaSourceArtwork AreaTiles { get; }
}

/// <summary>
/// Exposes the installed boss tiles' source artwork.
/// </summary>
internal interface IInstalledBossSpriteCharacterArtwork
{
   BossSourceArtwork BossTiles { get; }
}

/// <summary>
/// Exposes the installed animated block atlas.
/// </summary>
internal interface IInstalledAnimatedTileArtwork
{
   /// <summary>
   /// The animated tiles come as a block atlas, not as source artwork like the other three.
   /// </summary>
   RoomFxBlockAnimationAtlas AnimatedTiles { get; }
}
