/*
 * Names eleven ending object transfers, numbered zero to ten in the order they are declared.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public enum EndingObjectTransfer { Clouds, Explosion, WaitingSamus, ShootingScreen, SuitlessSamus, WaitingTilemap, TransformationCharacters, TransformationMap, PostShotLogoTiles, PostShotLogoMap, ExplosionFragment }
