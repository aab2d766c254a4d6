namespace SuperMetroid.AssetExtraction.Samus;
internal static class SamusAtmosphericArtworkDefinitions
{
    internal const int DirectAtmosphericFrameCount = 4;
}
