/*
 * Chooses the starting cartridge address for a normal Power Bomb glow colour sequence.
 */
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Resolves normal Power Bomb glow colour sources to their cartridge representations.</summary>
internal static partial class PowerBombColorSources
{
    /// <summary>
    /// Reads the Value of the matching SamusSourceDefinitions entry. Any sequence other than the
    /// two listed throws ArgumentOutOfRangeException.
    /// </summary>
    internal static int Start(PowerBombGlowSequence sequence) => sequence switch
    {
        PowerBombGlowSequence.PreExplosionFlash =>
            SamusSourceDefinitions.PowerBombPreExplosionColors.Value,

        PowerBombGlowSequence.ExplosionGlow =>
            SamusSourceDefinitions.PowerBombExplosionColors.Value,

        _ => throw new ArgumentOutOfRangeException(nameof(sequence))
    };
}
