/*
 * Holds one compile-time integer constant, four, shared as an atmospheric frame count.
 */
namespace SuperMetroid.AssetExtraction.Samus;
internal static partial class SamusAtmosphericArtworkDefinitions
{
    internal const int DirectAtmosphericFrameCount = 4;
}
