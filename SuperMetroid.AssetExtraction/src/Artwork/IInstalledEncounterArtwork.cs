namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Everything an encounter's looks copy characters from: the installed artwork by identity, and the
/// enemy, boss, area and animated tile sources.
/// </summary>
internal interface IInstalledEncounterArtwork :
   IInstalledArtworkContent,
   IInstalledSpriteCharacterArtwork,
   IInstalledBossSpriteCharacterArtwork,
   IInstalledAreaSpriteCharacterArtwork,
   IInstalledAnimatedTileArtwork
{
}
