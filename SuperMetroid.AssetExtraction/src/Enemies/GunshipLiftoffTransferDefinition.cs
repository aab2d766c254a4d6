using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

internal readonly partial record struct GunshipLiftoffTransferDefinition(InstalledArtworkId Asset);
