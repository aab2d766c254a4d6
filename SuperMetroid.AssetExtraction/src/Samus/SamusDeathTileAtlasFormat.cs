namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Where each byte of the death explosion's 64×160 atlas stands in the explosion's own character
/// data. The atlas keeps the characters in the order the explosion stores them, so extraction's
/// gather and the import's scatter through this mapping give back the stored bytes.
/// </summary>
internal static partial class SamusDeathTileAtlasFormat
{
    /// <summary>The explosion byte an atlas byte holds.</summary>
    internal static int ExplosionByte(int atlasOffset) => atlasOffset;
}
