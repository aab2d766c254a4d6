/*
 * Three sources for post-shot uploads: the subtitle, the logo tiles and the logo map.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal enum EndingPostShotUploadSource { Subtitle, LogoTiles, LogoMap }
