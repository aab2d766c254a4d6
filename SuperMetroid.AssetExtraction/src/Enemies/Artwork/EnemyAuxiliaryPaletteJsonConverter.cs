using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

/// <summary>
/// Uses the names installed in EnemyAuxiliaryPaletteKeys as the JSON text for each palette.
/// </summary>
internal sealed partial class EnemyAuxiliaryPaletteJsonConverter() : InstalledKeyJsonConverter<EnemyAuxiliaryPalette>(EnemyAuxiliaryPaletteKeys.Installed);
