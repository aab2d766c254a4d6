/*
 * Produces the charge-flare composition JSON by passing the bus, the flare sprite definitions and
 * the flare source locations to the shared projectile frame extractor.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Extracts the separate Charged-beam flare-ball graphics into their own schema.</summary>
public static partial class ChargeFlareSpriteExtractor
{
    public const string FileName = "charge-flare-compositions.json";
    public static byte[] Extract(ISnesAddressSpace bus) => ProjectileSpriteExtractor.ExtractFrames(
        bus,
        ChargeFlareSpriteDefinitions.All,
        ProjectileSpriteLocations.Flares());
}
